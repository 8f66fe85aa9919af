using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
/// <summary>
/// Product 的摘要说明
/// </summary>
public class Product
{
    public Product()
    {

    }
    /******************************
     * 附件上传函数
     * @param	FileUpload	files	表单提交数据
     * @param	string	Paths	物理路径
     * @param	string	Oldfile 数据里附件名称
     * 
     * *****************************/

    public static void Fileup(FileUpload files, string Paths, string Oldfile)
    {
        Bll.Product.Fileup(files, Paths, Oldfile);
    }
}

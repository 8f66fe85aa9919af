using System.Web.UI.WebControls;
namespace Bll
{
    /// <summary>
    /// 附件上传 (the App_Code Product.Fileup calls this one)
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Saves the posted file as Paths + its own name, after deleting Paths + Oldfile if that exists.
        /// </summary>
        public static void Fileup(FileUpload files, string Paths, string Oldfile)
        {
            if (files.HasFile)
            {
                if (System.IO.File.Exists(Paths + Oldfile))
                {
                    //附件存在
                    System.IO.File.Delete(Paths + Oldfile);
                }
                files.SaveAs(Paths + files.FileName);
            }
        }
    }
}

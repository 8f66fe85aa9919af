/*
 * Validates files posted with the current request and renames them for storage. IsImage, IsFile
 * and FileSize pick the file by index from HttpContext.Current.Request.Files. IsFile checks the
 * extension against AllowFile, which must first be set through SetAllowFile.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

/// <summary>
///上传文件类
/// </summary>
public class uploadfile
{
    /// <summary>
    /// Pipe-delimited list of allowed extensions, such as |jpg|gif|, with a pipe at each end so
    /// every entry is matched whole.
    /// </summary>
    private string AllowFile;

    public uploadfile()
	{
		AllowFile="";
	}
	
    public string SetAllowFile
	{
		get{return AllowFile;}
		set{AllowFile=value;}
	}
	
	/// <summary>
	/// 判断类型是否是允许的图片文件类型
	/// </summary>
	public bool IsImage(HttpPostedFile file_name,int i)
	{
		HttpFileCollection Files = HttpContext.Current.Request.Files;
		// The file_name argument is replaced here, so only i decides which file is checked.
		file_name=Files[i];
		if(file_name.FileName!="" && file_name.ContentType.ToLower().IndexOf("image")<0)
		{
			return false;
		}
		else
		{
			return true;
		}
	}

    /// <summary>
    /// 判断文件是否是允许的文件类型
    /// </summary>
    public bool IsFile(HttpPostedFile file_name, int i)
    {
        HttpFileCollection Files = HttpContext.Current.Request.Files;
        file_name = Files[i];
        if (file_name.FileName != "" && file_name.ContentLength > 0 && FileLegality(file_name.FileName))
        {
            return true;
        }
        else
        {
            // Choosing no file counts as valid, while a named file that is empty or has a
            // disallowed extension does not.
            if (file_name.FileName == "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
	
	/// <summary>
	/// 判断文件的大小是否在允许的范围内
	/// </summary>
    public bool FileSize(HttpPostedFile file_name, int i, int size)
    {
        HttpFileCollection Files = HttpContext.Current.Request.Files;
        file_name = Files[i];
        if (file_name.ContentLength > size)
        {
			return false;
		}
		else
		{
			return true;
		}
	}
	
	/// <summary>
	/// 得到文件的扩展名
	/// </summary>
	public string FileExtendName(string file_name)
	{
		// Takes the text after the last dot in lower case, so photo.JPG gives jpg; a name with no
		// dot yields the whole name.
		string sExtendName = file_name.Substring(file_name.LastIndexOf(".") + 1, file_name.Length - file_name.LastIndexOf(".") - 1).ToLower();

		return sExtendName;
	}
	
	/// <summary>
	/// 判断文件的扩展名是否合法
	/// </summary>
	public bool FileLegality(string file_name)
	{
		string sExtendName=FileExtendName(file_name);

		if (AllowFile.IndexOf("|"+sExtendName+"|")==-1)
		{
			return false;
		}
		else
		{
			return true;
		}
	}
	
	/// <summary>
	/// 返回一个修改后的文件名，修改的规则是：前缀_+GUID+原扩展名
	/// </summary>
	public string EditFileName(string UpFileName,string FileSource)
	{
		Guid myid = System.Guid.NewGuid();
		// Dashes are removed from the GUID, so prefix pro and file a.JPG give pro_, then 32 hex
		// digits, then .jpg.
		UpFileName=FileSource+"_"+myid.ToString().Replace("-","")+"."+ FileExtendName(UpFileName);

		return UpFileName;
	}
}

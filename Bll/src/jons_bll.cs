/*
 * Provides helpers for ASP.NET Web Forms pages: one sets the page title and meta tags, and others
 * turn a Hashtable of column-to-value pairs into INSERT or UPDATE commands run through SqlHelper.
 * Two methods save uploaded files under timestamp names, and another writes resized JPEG copies of
 * images. The database methods report success as a bool based on affected rows and turn any
 * exception into false. The upload methods return the saved file name, or null on rejection or
 * error. UploadPicture calls ChangeImageSize on the file it just saved when a thumbnail is
 * requested.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using SqlServerTask;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.IO;
namespace Bll
{
    public class jons_bll
    {
       /// <summary>
       /// 设置页面的META
       /// </summary>
       /// <param name="page">当前页面</param>
       /// <param name="Title">title类容</param>
       /// <param name="keywords">meta keywords类容</param>
       /// <param name="description">Meta Description 类容</param>
       public static void GetHeader(Page page, string Title, string keywords, string description)
       {
           // Needs a server-side head element, because the meta tags are added to page.Header;
           // each call appends new tags, so calling twice on one page yields duplicates.
           page.Title = Title;//设置Title
           //设置Meta Keywords
           HtmlMeta objMetak = new HtmlMeta();
           objMetak.Name = "keywords";
           objMetak.Content = keywords;
           page.Header.Controls.Add(objMetak);
           //设置Meta Description
           HtmlMeta objMetad = new HtmlMeta();
           objMetad.Name = "description";
           objMetad.Content = description;
           page.Header.Controls.Add(objMetad);
       }
       /// <summary>
       /// 临时变量
       /// </summary>
       public static string temp
       {
           // The backing field is static, so one value is shared by every request and page in the
           // application, starting as "CH".
           set { _temp = value; }
           get { return _temp; }
       }
       //数据公共变量
       private static string _temp = "CH";

       /// <summary>
       /// 构造哈希表后自动生成INSERT INTO table();VALUE()语句并返回true或false
       /// 注意:INSERT INTO table();VALUE()
       /// 主键字段向INSERT语句写入时,键值为空且长度为零
       /// 实例:Hashtable ht=new Hashtable();
       ///       ht.Add("title",bankTitle.Text);
       ///       ht.Add("Content",FCKeditor2.Value);
       ///       if(insertTable(ht,"news"))//写入数据库
       ///       {
       ///         Response.Redirect("news_bank.aspx");
       ///       }
       /// </summary>
       /// <param name="hh">含有字段名和键值型的哈希表</param>
       /// <param name="tableName">表名</param>
       /// <returns>返回bool类型true或fales</returns>
       public static bool insertTable(Hashtable hh, string tableName)
       {
           try
           {
               Hashtable h = hh;
               // tableName is concatenated into the SQL text as is; only the values become
               // parameters.
               string sqlstr = "insert into " + tableName;
               string sqlValue = "";
               string sqlString = "";
               ArrayList aa = new ArrayList(h.Keys);
               List<SqlParameter> parms = new List<SqlParameter>();
               // Column names and parameter names are built in the same pass, so their order
               // always matches even though Hashtable key order is unspecified. For example,
               // {title:"A", Content:"B"} gives "insert into news(title,Content) values
               // (@p0,@p1)", with the pairs possibly swapped together.
               foreach (string T in aa)
               {
                   string pName = "@p" + parms.Count;
                   sqlString += T + ",";
                   sqlValue += pName + ",";
                   // A null value makes ToString throw, which the catch below turns into false;
                   // every value is sent as a string parameter.
                   parms.Add(new SqlParameter(pName, h[T].ToString()));
               }
               // With an empty Hashtable both lists are empty, Substring(0, -1) throws, and the
               // method returns false.
               string sqll = sqlstr + "(" + sqlString.Substring(0, sqlString.Length - 1) + ") values (" + sqlValue.Substring(0, sqlValue.Length - 1) + ")";
               int aaa = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, sqll, parms.ToArray());
               // h refers to the caller's own Hashtable, so a completed insert empties the
               // caller's table; on an exception it is left untouched.
               h.Clear();
               // Success means at least one affected row as reported by ExecuteNonQuery.
               if (aaa == 0)
                   return false;
               else
                   return true;
           }
           catch
           {
               return false;
           }
       }
       /// <summary>
       /// 构造哈希表后自动UPDATE语句并返回true或false
       /// 注意:UPDATE table();WHERE()是主健==键值
       ///实例: Hashtable ht=new Hashtable();
       ///       ht.Add("title",bankTitle.Text);
       ///       ht.Add("Type","bank");
       ///       ht.Add("Content",FCKeditor2.Value);
       ///       ht.Add("RegTime","getdate()");
       ///
       ///       string sql = "Select *,datediff(ss,RegTime,GetDate()) as yxjs From news where Type='bank'";
       ///       DataTable dt = SqlHelper.ExecuteDataset(SqlHelper.ConnectionString, CommandType.Text, sql).Tables[0];
       ///       if(updateTable(ht,"news","id", dt.Rows[0]["id"].ToString()))//写入数据库
       ///       {
       ///         Response.Redirect("news_bank.aspx");
       ///       }
       /// </summary>
       /// <param name="hh">含有字段名和键值型的哈希表</param>
       /// <param name="tableName">表名</param>
       /// <param name="whereID">主健列</param>
       /// <param name="whereFile">主健值</param>
       /// <returns>返回bool类型true或fales</returns>
       public static bool updateTable(Hashtable hh, string tableName, string whereID, string whereFile)
       {
           try
           {
               Hashtable h = hh;
               string sqlstr = "update " + tableName + " set ";
               string sqlString = "";
               ArrayList aa = new ArrayList(h.Keys);
               List<SqlParameter> parms = new List<SqlParameter>();
               foreach (string T in aa)
               {

                   // The exact text "getdate()" is written into the SQL as a function call instead
                   // of a parameter, so the database sets the current time.
                   if (h[T].ToString() == "getdate()")
                   {
                       sqlString += T + "=getdate(),";
                   }
                   else
                   {
                       // Parameter numbers count only parameterized values, so names stay
                       // contiguous. For example, title, RegTime="getdate()", Type gives
                       // "title=@p0,RegTime=getdate(),Type=@p1".
                       string pName = "@p" + parms.Count;
                       sqlString += T + "=" + pName + ",";
                       parms.Add(new SqlParameter(pName, h[T].ToString()));
                   }

               }
               // The key column name is inserted as text, while its value goes through the
               // @whereFile parameter.
               string sqll = sqlstr + sqlString.Substring(0, sqlString.Length - 1) + " where " + whereID + "=@whereFile";
               // A null key value is sent as an empty string.
               parms.Add(new SqlParameter("@whereFile", whereFile ?? ""));
               int aaa = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, sqll, parms.ToArray());
               // As in insertTable, the caller's Hashtable is cleared only when the command runs
               // without throwing.
               h.Clear();
               if (aaa == 0)
                   return false;
               else
                   return true;       
           }
           catch
           {
               return false;
           }
       }
       /// <summary>
       /// 构造哈希表后自动UPDATE语句并返回true或false
       /// 注意:UPDATE table();WHERE()
       ///实例:  Hashtable ht=new Hashtable();
       ///       ht.Add("title",bankTitle.Text);
       ///       ht.Add("Type","bank");
       ///       ht.Add("Content",FCKeditor2.Value);
       ///
       ///       if(updateTable(ht,"news","id='1'"))//写入数据库
       ///       {
       ///         Response.Redirect("news_bank.aspx");
       ///       }
       /// </summary>
       /// <param name="hh">含有字段名和键值型的哈希表</param>
       /// <param name="tableName">表名</param>
       /// <param name="StrWhere">ID='' and FF=''</param>
       /// <returns>返回bool类型true或fales</returns>
       public static bool updateTable(Hashtable hh, string tableName, string StrWhere)
       {
           try
           {
               Hashtable h = hh;
               string sqlstr = "update " + tableName + " set ";
               string sqlString = "";
               ArrayList aa = new ArrayList(h.Keys);
               List<SqlParameter> parms = new List<SqlParameter>();
               foreach (string T in aa)
               {

                   // Unlike the overload above, "getdate()" is not special here and would be
                   // stored as literal text.
                   string pName = "@p" + parms.Count;
                   sqlString += T + "=" + pName + ",";
                   parms.Add(new SqlParameter(pName, h[T].ToString()));

               }
               // StrWhere is appended verbatim, so it must be a complete SQL condition such as
               // "id='1'".
               string sqll = sqlstr + sqlString.Substring(0, sqlString.Length - 1) + " where " + StrWhere;
               int aaa = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, sqll, parms.ToArray());
               h.Clear();
               if (aaa == 0)
                   return false;
               else
                   return true;
           }
           catch
           {
               return false;
           }
       }
       /// <summary>
       /// 用于文章上传附件
       /// </summary>
       /// <param name="fileID">文件ID</param>
       /// <param name="savePath">附件保存路径</param>
       /// <param name="oldName">保存用的文件名,为空时使用新文件名</param>
       /// <param name="allowFormat">允许的扩展名</param>
       /// <returns>新文件名</returns>
       public string UploadFile(HtmlInputFile fileID, string savePath, string oldName, string allowFormat)
       {
           try
           {
               string file = null;
               string newName = null;
               string newFilename = fileID.PostedFile.FileName;

               string filename = System.IO.Path.GetExtension(newFilename);

               System.DateTime nowTime = System.DateTime.Now;
               // allowFormat is matched as a pipe-delimited list of extensions with their dots,
               // case-insensitively, e.g. "|.jpg|.pdf|". A file with no extension looks for "||".
               if (allowFormat.ToLower().IndexOf("|" + filename.ToLower() + "|") >= 0)
               {
                   // The timestamp parts are concatenated without zero padding, prefixed with "F",
                   // and keep the original extension.
                   newFilename = "F" + nowTime.Year + nowTime.Month + nowTime.Day + nowTime.Hour + nowTime.Minute + nowTime.Second + nowTime.Millisecond + filename;
                   // When oldName is given the file is stored under that name in savePath;
                   // otherwise the timestamp name is used.
                   if (oldName == null || oldName == "")
                       file = savePath + newFilename;
                   else
                       file = savePath + oldName;
                   // savePath is joined by plain concatenation, so it must already end with a
                   // directory separator.
                   fileID.PostedFile.SaveAs(file);
                   newName = System.IO.Path.GetFileName(file);
               }
               // The result is null when the extension is not allowed; any exception, including a
               // missing posted file, also yields null.
               return newName;
           }
           catch (Exception)
           {
               return null;
           }
       }
       /// <summary>
       /// 用于图片上传
       /// </summary>
       /// <param name="fileID">文件ID</param>
       /// <param name="savePath">文件保存路径</param>
       /// <param name="ChangeImg">是否变更图片大小</param>
       /// <returns>文件新名称</returns>
       public string UploadPicture(HtmlInputFile fileID, string savePath, bool ChangeImg)
       {
           try
           {
               string file = null;
               string newName = null;
               string newFilename = fileID.PostedFile.FileName;

               string filename = System.IO.Path.GetExtension(newFilename);

               System.DateTime nowTime = System.DateTime.Now;
               // Only these four extensions are accepted, compared case-insensitively.
               if (filename.ToLower() == ".gif" || filename.ToLower() == ".jpg" || filename.ToLower() == ".png" || filename.ToLower() == ".bmp")
               {
                   newFilename = "GS" + nowTime.Year + nowTime.Month + nowTime.Day + nowTime.Hour + nowTime.Minute + nowTime.Second + nowTime.Millisecond + filename;
                   file = savePath + newFilename;
                   fileID.PostedFile.SaveAs(file);
                   newName = newFilename;

                   // The thumbnail is 150 pixels wide with proportional height, saved beside the
                   // upload as the name without extension plus "_small.jpg". If resizing throws,
                   // null is returned even though the original is already saved.
                   if (ChangeImg == true)
                       this.ChangeImageSize(file, savePath, "_small", 150, 0, "W");
               }
               return newName;
           }
           catch (Exception)
           {
               return null;
           }

       }
       /// <summary> 以不同的模式按指定指定尺寸生成并保存缩略图
       /// 用途: 通常是用于在用户上传图片以后在服务段自动将其制作为缩略图(略名图).
       /// </summary>
       /// <param name="originalImagePath">原图绝对路径地址</param>
       /// <param name="thumbnailPath">略图保存路径</param>
       /// <param name="extentName">略图扩展名(如_thumb, _small等)</param>
       /// <param name="width">略图宽度</param>
       /// <param name="height">略图高度</param>
       /// <param name="mode">生成略图的模式：HW - 指定高宽缩放（可能变形）； W - 指定宽度，高度按比例 ;H - 指定高度，宽度按比例; Cut - 指定高宽裁减（不变形） </param>
       /// <returns>新图文件名（带扩展名）</returns>
       public string ChangeImageSize(string originalImagePath, string thumbnailPath, string extentName, int width, int height, string mode)
       {

           string filename = System.IO.Path.GetFileNameWithoutExtension(originalImagePath);
           // Null or empty suffix falls back to "_thumb".
           if (extentName == null || extentName == "")
           {
               extentName = "_thumb";
           }
           // Image.FromFile keeps the source file open until the image is disposed in the finally
           // block.
           Image originalImage = Image.FromFile(originalImagePath);
           // towidth/toheight are the output size. x, y, ow and oh describe the source rectangle,
           // which defaults to the whole image.
           int towidth = width;
           int toheight = height;

           int x = 0;
           int y = 0;
           int ow = originalImage.Width;
           int oh = originalImage.Height;

           switch (mode)
           {
               // HW and any unrecognised mode stretch the whole image to exactly width by height.
               case "HW":
                   break;
               case "W":
                   // Integer arithmetic truncates. For example, 800x600 with width 150 gives
                   // toheight = 600*150/800 = 112.
                   toheight = originalImage.Height * width / originalImage.Width;
                   break;
               case "H":
                   // Height is fixed and the width scales. For example, 800x600 with height 150
                   // gives towidth = 800*150/600 = 200.
                   towidth = originalImage.Width * height / originalImage.Height;
                   break;
               case "Cut": //指定高宽裁减（不变形)
                   // When the source is relatively wider than the target, full height is kept and
                   // a centred strip is taken. For example, 800x600 to 200x200 gives ow =
                   // 600*200/200 = 600 and x = (800-600)/2 = 100.
                   if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                   {
                       oh = originalImage.Height;
                       ow = originalImage.Height * towidth / toheight;
                       y = 0;
                       x = (originalImage.Width - ow) / 2;

                   }
                   else
                   {
                       // Otherwise full width is kept and a centred horizontal band is cut, offset
                       // by half the leftover height.
                       ow = originalImage.Width;
                       oh = originalImage.Width * height / towidth;
                       x = 0;
                       y = (originalImage.Height - oh) / 2;
                   }
                   break;
               default:
                   break;
           }
           // The bitmap always has the output size; the chosen source rectangle is scaled into it
           // by DrawImage below.
           Image b = new Bitmap(towidth, toheight);

           Graphics g = System.Drawing.Graphics.FromImage(b);

           g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
           g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
           // The canvas is cleared to transparent, but JPEG keeps no alpha channel, so the saved
           // file carries no transparency.
           g.Clear(Color.Transparent);
           g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
           new Rectangle(x, y, ow, oh),
           GraphicsUnit.Pixel);
           try
           {
               // The output is always JPEG with a ".jpg" suffix, whatever the source format, in
               // the folder given by thumbnailPath.
               b.Save(thumbnailPath + filename + extentName + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
           }
           catch (System.Exception e)
           {
               throw e;
           }
           finally
           {
               // All three GDI+ objects are disposed whether or not Save succeeds, which also
               // releases the lock on the source file.
               originalImage.Dispose();
               b.Dispose();
               g.Dispose();
           }
           // Only the file name is returned, without the folder.
           string newFile = filename + extentName + ".jpg";
           return newFile;
       }
    }
}

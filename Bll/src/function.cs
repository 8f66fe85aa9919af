/*
 * Front-end helper layer for the site's pages. Category, tree, paging and menu calls pass straight
 * to the SqlServerTask.function object in fun. The other methods work on the current HttpContext:
 * they write alert scripts to the response, save uploaded files under mapped paths, run XSLT over
 * XmlReaders into a file or the response, and read XML settings files. The imgPath and xslPath
 * settings are read as each instance is built, so both must exist. signCookie and loginCookie seal
 * and check the same three login cookie values, and memPerson.chkLogin relies on loginCookie.
 */
using System;
using System.Data;
using Model;
using System.Data.SqlClient;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Net.Mail;
using System.IO;
using System.Xml;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using Wuqi.Webdiyer;
namespace Bll
{
    /// <summary>
    /// 前台常用功能类
    /// </summary>
    public class function
    {
        /// <summary>
        /// Data-layer object that every pass-through method below forwards to; each function
        /// instance gets its own.
        /// </summary>
        private SqlServerTask.function fun = new SqlServerTask.function();
        /// <summary>
        /// Virtual image folder with a trailing slash, so the one-argument upImage can append a
        /// file name directly; an imgPath of ~/pics gives ~/pics/ followed by the name.
        /// </summary>
        public string pagesIconPath = System.Configuration.ConfigurationManager.AppSettings["imgPath"].ToString() + "/";
        /// <summary>
        /// 得到当前年份
        /// </summary>
        public int thisYear = System.DateTime.Now.Year;
        /// <summary>
        /// XSLT路径
        /// </summary>
        public string xslPath = System.Configuration.ConfigurationManager.AppSettings["xslPath"].ToString() ;
        /// <summary>
        /// Both year fields are read once when the object is built and keep that value for the
        /// object's lifetime.
        /// </summary>
        public int nowYear = System.DateTime.Now.Year;
        public int nowYearT = System.DateTime.Now.Year - 1911;
        /// <summary>
        /// 将分类表中的分类绑定到下拉表控件
        /// </summary>
        public DropDownList bindDdl(DropDownList ddl, int pId, int sltId, string defaultShow, int level, string levelStr)
        {
            return fun.bindDdl(ddl, pId, sltId, defaultShow, level, levelStr);
        }
        /// <summary>
        /// 树形递归
        /// </summary>
        /// <param name="treeString">树形字符</param>
        /// <param name="pId">上级ID</param>
        /// <param name="tbName">表名</param>
        /// <param name="level">级别</param>
        /// <returns>树形字符</returns>
        public string loadTree(string treeString, int pId, string tbName,int level)
        {
            return fun.loadTree(treeString, pId, tbName,level);
        }

        /// <summary>
        /// 分类添加至XML
        /// </summary>
        /// <param name="pId">上级ID</param>
        /// <param name="remark">备注</param>
        /// <param name="tbName">分类表名</param>
        public void catalogAdd(int pId,string pName, string remark, string tbName)
        {
            // These three category calls forward without any checks of their own, so any
            // validation of id, pId or tbName has to happen in the data layer or the caller.
            fun.catalogAdd(pId,pName, remark, tbName);
        }

        /// <summary>
        /// 分类修改至XML
        /// </summary>
        public void catalogMod(int id,string pName, string remark, string tbName)
        {
            fun.catalogMod(id,pName, remark, tbName);
        }

        /// <summary>
        /// 分类删除至 XML
        /// </summary>
        public void catalogDel(int id, string tbName)
        {
            fun.catalogDel(id, tbName);
        }

        /// <summary>
        /// 生成数字范围下拉列表
        /// </summary>
        /// <param name="ddl"> 下拉列表</param>
        /// <param name="startNum">起始数字</param>
        /// <param name="endNum">结束数字</param>
        /// <param name="stepNum">步增数</param>
        /// <returns>下拉列表</returns>
        public DropDownList bindNumber(DropDownList ddl, string defaultShow, int startNum, int endNum, int stepNum, int sltId)
        {
            ListItem li = new ListItem();
            // Items run from startNum to endNum inclusive and are appended after any items already
            // present; 1, 10, 3 gives 1, 4, 7, 10, a startNum above endNum adds none, and stepNum
            // must be positive or the loop never ends.
            for (int i = startNum; i <= endNum; i += stepNum)
            {
                li = new ListItem();
                li.Text = i.ToString();
                li.Value = i.ToString();
                ddl.Items.Add(li);
            }
            if (defaultShow != "")
            {
                li = new ListItem();
                li.Text = defaultShow;
                li.Value = "0";
                ddl.Items.Insert(0, li);
            }
            // Selection is set only for an sltId above 0; if no item has that value, FindByValue
            // gives null, IndexOf gives -1 and no item is selected.
            if (sltId > 0)
                ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByValue(sltId.ToString()));
            return ddl;
        }

        /// <summary>
        /// JS 返回弹出消息框
        /// </summary>
        /// <param name="msg">消息内容</param>
        public void alertMsg(string msg)
        {
            // msg is placed inside a single-quoted JavaScript string exactly as given, and the
            // script goes straight into the response output.
            string js = "<script language=\"javascript\" type=\"text/javascript\">alert('" + msg + "');</script>";
            HttpContext.Current.Response.Write(js);
        }

        /// <summary>
        /// JS 返回弹出消息框并转向至目标网址
        /// </summary>
        /// <param name="msg">消息内容(以字符串表示)</param>
        /// <param name="targetUrl">目标网址</param>
        public void alertMsg(string msg, string targetUrl)
        {
            string s = "<script language=\"javascript\" type=\"text/javascript\">alert('" + msg + "');";
            // alert blocks the page, so the browser moves to targetUrl only after the message is
            // dismissed.
            s = s + "location.href='" + targetUrl + "';";
            s += "</script>";
            HttpContext.Current.Response.Write(s);
        }

        /// <summary>
        /// JS 返回弹出消息框并关闭窗口
        /// </summary>
        /// <param name="msg">消息内容</param>
        public void alertMsgClose(string msg)
        {
            // Reloads the window that opened this one and then closes itself, so it suits pages
            // opened as pop-ups that have an opener.
            string js = "<script language=\"javascript\" type=\"text/javascript\">alert('" + msg + "');self.opener.location.reload();self.close();</script>";
            HttpContext.Current.Response.Write(js);
        }

        /// <summary>
        /// JS 返回弹出消息框
        /// </summary>
        /// <param name="msg">消息内容</param>
        public void alertMsgBack(string msg)
        {
            string js = "<script language=\"javascript\" type=\"text/javascript\">alert('" + msg + "');history.go(-1);</script>";
            HttpContext.Current.Response.Write(js);
        }

        /// <summary>
        /// 上传图片，并返回文件名
        /// </summary>
        public string upImage(string preName)
        {
            // Returns an empty name when nothing is saved, because the first posted file is empty
            // or uploadfile's FileLegality rejects it, so callers test for empty before using the
            // result.
            string iconName = "";
            uploadfile upFile = new uploadfile();
            upFile.SetAllowFile = "|jpg|jpeg|gif|png|bmp|";
            // Only the request's first file is examined, so the form must post at least one file
            // field, or indexing Request.Files throws.
            HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
            HttpPostedFile loadedFile = null;
            if (uploadFiles[0].ContentLength > 0 && upFile.FileLegality(uploadFiles[0].FileName))
            {
                loadedFile = uploadFiles[0];
                iconName = upFile.EditFileName(loadedFile.FileName, preName);
                string filePath = pagesIconPath + iconName;
                // MapPath turns the virtual imgPath location into a disk path, so the setting must
                // be a path inside the application.
                loadedFile.SaveAs(HttpContext.Current.Server.MapPath(filePath));
            }
            return iconName;
        }

        /// <summary>
        /// 上传图片，并返回文件名，可指定文件路径
        /// </summary>
        public string upImage(string preName, string filePath, int fileNum, string allowFile)
        {
            string iconName = "";
            uploadfile upFile = new uploadfile();
            upFile.SetAllowFile = allowFile;
            HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
            HttpPostedFile loadedFile = null;
            // Same flow as the one-argument form, but fileNum picks which posted file to check,
            // and the allow list and target folder come from the caller; filePath needs its own
            // trailing slash because the name is appended directly.
            if (uploadFiles[fileNum].ContentLength > 0 && upFile.FileLegality(uploadFiles[fileNum].FileName))
            {
                loadedFile = uploadFiles[fileNum];
                iconName = upFile.EditFileName(loadedFile.FileName, preName);
                string saveFilePath = filePath + iconName;
                loadedFile.SaveAs(HttpContext.Current.Server.MapPath(saveFilePath));
            }
            return iconName;
        }

        /// <summary>
        /// 上传图片，并返回文件名，可指定文件路径
        /// </summary>
        public string upImage(string preName,string filePath,FileUpload file, string allowFile)
        {
            string iconName = "";
            uploadfile upFile = new uploadfile();
            upFile.SetAllowFile = allowFile;
            HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
            HttpPostedFile loadedFile = null;
            // This form reads the file from the given FileUpload control instead of by index in
            // Request.Files, then saves it the same way.
            if (file.PostedFile.ContentLength > 0 && upFile.FileLegality(file.PostedFile.FileName))
            {
                loadedFile = file.PostedFile;
                iconName = upFile.EditFileName(loadedFile.FileName, preName);
                string saveFilePath = filePath + iconName;
                loadedFile.SaveAs(HttpContext.Current.Server.MapPath(saveFilePath));
            }
            return iconName;
        }

        /// <summary>
        /// Aspnet分页绑定(DataList)
        /// </summary>
        /// <param name="cmdtyp">CmdType类型</param>
        /// <param name="mySql">数据库执行命令</param>
        /// <param name="pId">参数</param>
        /// <param name="dl">DataList ID</param>
        /// <param name="AspNetPager1">AspNetPager ID</param>
        public DataList BindAspNetPage(CommandType cmdtyp, string mySql, int pId, DataList dl, AspNetPager AspNetPager1)
        {
            // The four BindAspNetPage forms only forward; they differ in the target control and in
            // how the query parameter is given: an int, a SqlParameter array or a string.
            return fun.BindAspNetPage(cmdtyp, mySql, pId, dl, AspNetPager1);
        }

        /// <summary>
        /// Aspnet分页绑定(Repeater)
        /// </summary>
        /// <param name="cmdtyp">CmdType类型</param>
        /// <param name="mySql">数据库执行命令</param>
        /// <param name="pId">参数</param>
        /// <param name="dl">Repeater ID</param>
        /// <param name="AspNetPager1">AspNetPager ID</param>
        public Repeater BindAspNetPage(CommandType cmdtyp, string mySql, int pId, Repeater dl, AspNetPager AspNetPager1)
        {
            return fun.BindAspNetPage(cmdtyp, mySql, pId, dl, AspNetPager1);
        }

        /// <summary>
        /// Aspnet分页绑定(Repeater)
        /// </summary>
        /// <param name="cmdtyp">CmdType类型</param>
        /// <param name="mySql">数据库执行命令</param>
        /// <param name="spId">参数</param>
        /// <param name="dl">Repeater ID</param>
        /// <param name="AspNetPager1">AspNetPager ID</param>
        public Repeater BindAspNetPage(CommandType cmdtyp, string mySql, SqlParameter[] spId, Repeater dl, AspNetPager AspNetPager1)
        {
            return fun.BindAspNetPage(cmdtyp, mySql, spId, dl, AspNetPager1);
        }

        /// <summary>
        /// Aspnet分页绑定(Repeater)
        /// </summary>
        /// <param name="cmdtyp">CmdType类型</param>
        /// <param name="mySql">数据库执行命令</param>
        /// <param name="spId">参数</param>
        /// <param name="dl">Repeater ID</param>
        /// <param name="AspNetPager1">AspNetPager ID</param>
        public Repeater BindAspNetPage(CommandType cmdtyp, string mySql, string spId, Repeater dl, AspNetPager AspNetPager1)
        {
            return fun.BindAspNetPage(cmdtyp, mySql, spId, dl, AspNetPager1);
        }

        /// <summary>
        /// 生成Html页面
        /// </summary>
        /// <param name="reader">XMLreader</param>
        /// <param name="xslUrl">xsl路径</param>
        /// <param name="pageUrl">生成html后存放路径</param>
        public void buildHtml(XmlReader reader, string xslUrl, string pageUrl)
        {
            // The stylesheet is loaded with default settings, so script blocks and document() stay
            // disabled, unlike in outPutHtml.
            XslCompiledTransform xctForm = new XslCompiledTransform();
            xctForm.Load(xslUrl);
            // The XmlTextWriter creates or overwrites the file at pageUrl as UTF-8, and the using
            // block releases the file even if the transform throws; the input reader is left for
            // the caller to close.
            using (XmlTextWriter xtw = new XmlTextWriter(pageUrl, Encoding.UTF8))
            {
                xctForm.Transform(reader, null, xtw, null);
                xtw.Close();
            }
        }

        /// <summary>
        /// 生成空XMLReader
        /// </summary>
        /// <returns>空Reader</returns>
        public XmlReader getNullXml()
        {
            string nullXmlString = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root></root>";
            return XmlReader.Create(new StringReader(nullXmlString));
        }

        /// <summary>
        /// 直接输出页面
        /// </summary>
        public void outPutHtml(XmlReader reader, string xslUrl, XsltArgumentList xslArg)
        {
            XslCompiledTransform xctForm = new XslCompiledTransform();
            // TrustedXslt enables both script blocks and document(), and the resolver passed to
            // Load lets includes, imports and document() calls be resolved.
            XsltSettings xslts = XsltSettings.TrustedXslt;
            xslts.EnableDocumentFunction = true;
            xctForm.Load(xslUrl, xslts, new XmlUrlResolver());

            // The whole input is read into an XPathDocument first and the caller's reader is then
            // closed here, so it cannot be reused; output goes straight to the response writer.
            XPathDocument XP = new XPathDocument(reader);
            reader.Close();
            xctForm.Transform(XP, xslArg, HttpContext.Current.Response.Output);
        }
        /// <summary>
        /// 生成导航菜单XML
        /// </summary>
        public void buildMenuXml(int pId)
        {
            fun.buildMenuXml(pId);
        }

        /// <summary>
        /// 取全局订单设置
        /// </summary>
        public string getXmlSet(string vl,string nName)
        {
            // Reads ~/xml/orderSet.xml afresh on each call; the resolver is cleared so no external
            // resources are fetched while loading.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(HttpContext.Current.Server.MapPath("~/xml/orderSet.xml"));
            // nName goes directly into the XPath, so it must be a valid element name; matching
            // elements are found at any depth.
            XmlNodeList NodeL = xmlDoc.SelectNodes("//" + nName);
            // Result cases: with no matching elements the result is "0" (the count); with elements
            // but none matching vl it is "no"; with a match it is that element's text attribute.
            // Each element needs a value attribute or the loop throws.
            string returnstr = NodeL.Count.ToString();
            foreach (XmlNode node in NodeL)
            {
                if (vl == node.Attributes["value"].Value)
                {
                    returnstr = node.Attributes["text"].Value;
                    break;
                }
                // Reached only after a non-matching element; for values 1 and 2 with texts A and
                // B, a vl of 2 sets "no" on the first pass, then "B", and stops.
                returnstr = "no";
            }

            return returnstr;
        }

        /// <summary>
        /// 取设计者链接
        /// </summary>
        /// <returns>链接代码</returns>
        public string getDesignXml(string dns)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Fallback link from the defaultDnsLink and defaultDnsText settings; it is built
            // before the try block, so a missing setting throws to the caller.
            string  retStr = "<a href='" + System.Configuration.ConfigurationManager.AppSettings["defaultDnsLink"].ToString() + "'>" + System.Configuration.ConfigurationManager.AppSettings["defaultDnsText"].ToString() + "</a>";
            try
            {
                // Takes the inner XML of the first child of the element named after dns. A load
                // failure or a missing element throws and leads to the default_ plus
                // defaultLanguage element. If that fails too, the settings link stays.
                xmlDoc.Load(System.Configuration.ConfigurationManager.AppSettings["designByUrl"].ToString() + "/designBy.xml");
                XmlNodeList NodeL = xmlDoc.SelectNodes("//" + dns);
                retStr = NodeL[0].ChildNodes[0].InnerXml;
            }
            catch
            {
                try
                {
                    xmlDoc.Load(System.Configuration.ConfigurationManager.AppSettings["designByUrl"].ToString() + "/designBy.xml");
                    XmlNodeList NodeL = xmlDoc.SelectNodes("//default_" + System.Configuration.ConfigurationManager.AppSettings["defaultLanguage"].ToString());
                    retStr = NodeL[0].ChildNodes[0].InnerXml;
                }
                catch
                { }
            }
            return retStr;
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        public void delFile(string fileName)
        {
            try
            {
                // MapPath takes a virtual path; every failure, including a bad path or a locked
                // file, is swallowed, so callers cannot tell whether anything was deleted.
                File.Delete(HttpContext.Current.Server.MapPath(fileName));
            }
            catch
            {
            }
        }
        /// <summary>
        /// 登录Cookie签名: seals memId, account and mngId with the site's machine key, so that only a cookie this site signed passes
        /// </summary>
        public static void signCookie(HttpCookie cookie)
        {
            // Call only after memId, account and mngId are set, because the seal covers their
            // values at that moment; changing any of them later makes loginCookie reject the
            // cookie.
            cookie["sign"] = HttpServerUtility.UrlTokenEncode(MachineKey.Protect(Encoding.UTF8.GetBytes(signedValues(cookie)), "login"));
        }
        /// <summary>
        /// 签名内容: the values the sign seals
        /// </summary>
        static string signedValues(HttpCookie cookie)
        {
            // Missing values join as empty text, so memId 12, account bob and no mngId seal
            // "12|bob|"; the purpose "login" must be the same in both methods.
            return cookie["memId"] + "|" + cookie["account"] + "|" + cookie["mngId"];
        }
        /// <summary>
        /// 取登录Cookie: the request's cookie of that name when its sign matches its values, else null
        /// </summary>
        public static HttpCookie loginCookie(string name)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            try
            {
                // A missing or damaged sign makes UrlTokenDecode or Unprotect throw, and the catch
                // turns that into null, the same result as a sign whose values no longer match.
                if (cookie != null && Encoding.UTF8.GetString(MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(cookie["sign"]), "login")) == signedValues(cookie))
                    return cookie;
            }
            catch
            {
            }
            return null;
        }
    }


}

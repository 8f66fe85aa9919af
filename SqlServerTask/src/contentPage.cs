/*
 * Stores, reads and lists content pages through stored procedures, and regenerates three XML files
 * under /xml after every write. add, update and delOne each call a spContentpages procedure, then
 * rebuild contentPages.xml, pagesMenu.xml and AD.xml in that order. buildMenuXml takes catalogs
 * from function.getCatalogDt and calls manage for each catalog id, so each catalog's page titles
 * sit under it. getContent turns one result row into a Model.contentPage, and getXmlContent hands
 * back the reader from SqlHelper.ExXmlReader. Every build method resolves its path through
 * HttpContext.Current, so it only works while an HTTP request is in progress.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Web;
namespace SqlServerTask
{
   public class contentPage
    {
       /// <summary>
       /// 添加
       /// </summary>
       /// <param name="mdl"></param>
       /// <returns></returns>
       public int add(Model.contentPage mdl)
       {
           // The output @bkId must stay at index 12, because the lines below read it by that fixed
           // index. Putting a parameter in front of it would make them read a different one.
           SqlParameter[] param = new SqlParameter[]{
               new SqlParameter("@title",mdl.title),
               new SqlParameter("@content",mdl.content),
               new SqlParameter("@summary",mdl.summary),
               new SqlParameter("@isLink",mdl.isLink),
               new SqlParameter("@linkUrl",mdl.linkUrl),
               new SqlParameter("@pId",mdl.pId),
               new SqlParameter("@icoPath",mdl.icoPath),
               new SqlParameter("@state",mdl.state),
               new SqlParameter("@addTime",mdl.addTime),
               new SqlParameter("@seoTitle",mdl.seoTitle),
               new SqlParameter("@seoKeywords",mdl.seoKeywords),
               new SqlParameter("@seoDescription",mdl.seoDescription),
               new SqlParameter("@bkId",SqlDbType.Int)
           };
           param[12].Direction = ParameterDirection.Output;
           SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spContentpagesAdd", param);
           // The output is read as text and parsed, so a NULL output makes int.Parse throw before
           // any XML is rebuilt.
           int bkId = int.Parse(param[12].Value.ToString());
           // The files are rebuilt whatever bkId says, so they reflect the table even when the
           // result below is 0.
           buildXml();
           buildMenuXml();
           buildADXml();
           // Only an output of exactly 1 gives 1. Any other value, such as 0 or 2, gives 0.
           if (bkId == 1)
               return 1;
           else
               return 0;
       }
       /// <summary>
       /// 获得修改的内容
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public Model.contentPage getContent(int id)
       {
           Model.contentPage mdl = new Model.contentPage();
           SqlParameter[] param = new SqlParameter[]{
               new SqlParameter("@id",SqlDbType.Int)
           };
           param[0].Value = id;
           DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spContentpagesGet", "ds", param);
           // Returns null when the procedure gives no table or no rows. Otherwise only the first
           // row is used.
           if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
           {
               DataRow dr = ds.Tables[0].Rows[0];
               mdl.title = dr["title"].ToString();
               mdl.content = dr["content"].ToString();
               mdl.summary = dr["summary"].ToString();
               // bool.Parse accepts the "True" or "False" text of a bit column. A NULL gives an
               // empty string and throws.
               mdl.isLink = bool.Parse(dr["isLink"].ToString());
               mdl.linkUrl = dr["linkUrl"].ToString();
               // A NULL pId or addTime also throws, in int.Parse or DateTime.Parse.
               mdl.pId = int.Parse(dr["pId"].ToString());
               mdl.state = bool.Parse(dr["state"].ToString());
               // The value goes through text in the current culture and is parsed back in that
               // same culture.
               mdl.addTime = DateTime.Parse(dr["addTime"].ToString());
               mdl.seoTitle = dr["seoTitle"].ToString();
               mdl.seoKeywords = dr["seoKeywords"].ToString();
               mdl.seoDescription = dr["seoDescription"].ToString();
               mdl.icoPath = dr["icoPath"].ToString();
               dr.Delete();
               ds.Dispose();
               return mdl;
           }
           else
               return null;
       }
       /// <summary>
       /// 更新
       /// </summary>
       /// <param name="mdl"></param>
       /// <returns></returns>
       public int update(Model.contentPage mdl)
       {
           // Unlike add, this passes mdl.id to name the row to change.
           SqlParameter[] param = new SqlParameter[]{
               new SqlParameter("@id",mdl.id),
               new SqlParameter("@title",mdl.title),
               new SqlParameter("@content",mdl.content),
               new SqlParameter("@summary",mdl.summary),
               new SqlParameter("@isLink",mdl.isLink),
               new SqlParameter("@linkUrl",mdl.linkUrl),
               new SqlParameter("@pId",mdl.pId),
                new SqlParameter("@icoPath",mdl.icoPath),
               new SqlParameter("@state",mdl.state),
               new SqlParameter("@addTime",mdl.addTime),
               new SqlParameter("@seoTitle",mdl.seoTitle),
               new SqlParameter("@seoKeywords",mdl.seoKeywords),
               new SqlParameter("@seoDescription",mdl.seoDescription),
               new SqlParameter("@bkId",SqlDbType.Int)
           };
           // Here the output is found as the last element, so new parameters can be added before
           // @bkId as long as it stays last.
           param[param.Length - 1].Direction = ParameterDirection.Output;
           SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spContentpagesUpdate", param);
           int bkId = int.Parse(param[param.Length - 1].Value.ToString());
           buildXml();
           buildMenuXml();
           buildADXml();
           // As in add, only an output of 1 counts as success, and the files were already rebuilt
           // before this check.
           if (bkId == 1)
               return 1;
           else
               return 0;
       }
       /// <summary>
       /// 删除
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public int delOne(int id)
       {
           SqlParameter[] param = new SqlParameter[]{
               new SqlParameter("@id",SqlDbType.Int)
           };
           param[0].Value = id;
           // Any exception from the delete or from an XML rebuild gives 0. A 0 therefore does
           // not prove the row still exists.
           try
           {
               // The delete runs before the rebuilds so that the regenerated files no longer list
               // the removed page.
               SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spContentpagesDelOne", param);
               buildXml();
               buildMenuXml();
               buildADXml();
               return 1;
           }
           catch
           {
               return 0;
           }
       }
       /// <summary>
       /// 批量删除
       /// </summary>
       /// <param name="idStr"></param>
       /// <returns></returns>
       public string delMul(string idStr)
       {
           return "ok";
       }
       
       /// <summary>
       /// 管理
       /// </summary>
       /// <param name="pId"></param>
       /// <returns></returns>
       public DataSet manage(int pId)
       {
           SqlParameter[] param = new SqlParameter[]{
               new SqlParameter("@pId",SqlDbType.Int)
           };
           param[0].Value = pId;
           // Returns the whole DataSet. buildMenuXml reads only the id and title columns of
           // Tables[0].
           return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spContentpagesMng", "ds", param);
       }
       /// <summary>
       /// 详细
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public Model.contentPage detail(int id)
       {
           return null;
       }
       /// <summary>
       /// 获得XMLReader
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public XmlReader getXmlContent(int id)
       {
           SqlParameter[] param = new SqlParameter[] { 
               new SqlParameter("@id",SqlDbType.Int)
           };
           param[0].Value = id;
           // The id goes in as an Int parameter, and the reader comes straight from
           // SqlHelper.ExXmlReader.
           return SqlHelper.ExXmlReader(SqlHelper.ConnectionString,CommandType.StoredProcedure,"spContentpagesXmlGet",param);
       }
       /// <summary>
       /// 生成菜单XML
       /// </summary>
       public void buildMenuXml()
       {
           function func = new function();
           // The rows must have id and catalogName columns, because the loop below reads both.
           DataTable tabMenu = func.getCatalogDt(1, "web_catalog", 0);
           // pagesMenu.xml is created or overwritten on each call.
           XmlTextWriter xw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/pagesMenu.xml"), Encoding.UTF8);
           xw.Formatting = Formatting.Indented;
           xw.WriteStartDocument();
           xw.WriteStartElement("root");
           for (int i = 0; i < tabMenu.Rows.Count; i++)
           {
               xw.WriteStartElement("catalog");
               // Catalog id and name are written as attributes, while each page under the catalog
               // gets id and title as child elements.
               xw.WriteAttributeString("catalogId", tabMenu.Rows[i]["id"].ToString());
               xw.WriteAttributeString("catalogName", tabMenu.Rows[i]["catalogName"].ToString());
               // Runs one manage query per catalog, with the id parsed back from the row's text. A
               // non-numeric id throws.
               DataSet ds = manage(int.Parse(tabMenu.Rows[i]["id"].ToString()));
               // A catalog with no pages is still written, as a catalog element with only its
               // attributes.
               if (ds.Tables[0].Rows.Count > 0)
               {
                   for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                   {
                       xw.WriteStartElement("content");
                       xw.WriteElementString("id", ds.Tables[0].Rows[j]["id"].ToString());
                       xw.WriteElementString("title", ds.Tables[0].Rows[j]["title"].ToString());
                       xw.WriteEndElement();
                   }
               }
               xw.WriteEndElement();
           }
           xw.WriteEndElement();
           xw.WriteEndDocument();
           xw.Close();
           tabMenu.Dispose();
       }
       /// <summary>
       /// 生成XML
       /// </summary>
       public void buildXml()
       {
           // Called with no parameters, so every row the procedure returns goes into the file.
           DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spContentPagesXml", "ds");
           DataTable dt = ds.Tables[0];
           // contentPages.xml is created or overwritten on each call.
           XmlTextWriter xw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/contentPages.xml"), Encoding.UTF8);
           xw.Formatting = Formatting.Indented;
           xw.WriteStartDocument();
           xw.WriteStartElement("root");
           for (int i = 0; i < dt.Rows.Count; i++)
           {
               // Each row becomes one web_content element. addTime is written as the row value's
               // ToString text.
               xw.WriteStartElement("web_content");
               xw.WriteElementString("id", dt.Rows[i]["id"].ToString());
               xw.WriteElementString("title", dt.Rows[i]["title"].ToString());
               xw.WriteElementString("summary", dt.Rows[i]["summary"].ToString());
               xw.WriteElementString("pId",dt.Rows[i]["pId"].ToString());
               xw.WriteElementString("content", dt.Rows[i]["content"].ToString());
               xw.WriteElementString("icoPath", dt.Rows[i]["icoPath"].ToString());
               // Content is written as is here, so the writer escapes any markup in it as text.
               xw.WriteElementString("addTime", dt.Rows[i]["addTime"].ToString());
               xw.WriteEndElement();
           }
           xw.WriteEndElement();
           xw.WriteEndDocument();
           xw.Close();
           dt.Dispose();
           
       }
       /// <summary>
       /// 广告
       /// </summary>
       public void buildADXml()
       {
           // Uses the same procedure and columns as buildXml. AD.xml differs from contentPages.xml
           // only in how the content field is written.
           DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spContentPagesXml", "ds");
           DataTable dt = ds.Tables[0];
           // AD.xml is overwritten on each call, like the other generated files.
           XmlTextWriter xw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/AD.xml"), Encoding.UTF8);
           xw.Formatting = Formatting.Indented;
           xw.WriteStartDocument();
           xw.WriteStartElement("root");
           for (int i = 0; i < dt.Rows.Count; i++)
           {
               xw.WriteStartElement("web_content");
               xw.WriteElementString("id", dt.Rows[i]["id"].ToString());
               xw.WriteElementString("title", dt.Rows[i]["title"].ToString());
               xw.WriteElementString("summary", dt.Rows[i]["summary"].ToString());
               xw.WriteElementString("pId", dt.Rows[i]["pId"].ToString());
               // Each CRLF becomes a br tag plus four non-breaking spaces. For example, "a\r\nb"
               // becomes "a<br/>&nbsp;&nbsp;&nbsp;&nbsp;b". The writer escapes this, so the reader
               // must unescape it to get markup. A lone \n is left unchanged.
               xw.WriteElementString("content", dt.Rows[i]["content"].ToString().Replace("\r\n","<br/>&nbsp;&nbsp;&nbsp;&nbsp;"));
               xw.WriteElementString("icoPath", dt.Rows[i]["icoPath"].ToString());
               xw.WriteElementString("addTime", dt.Rows[i]["addTime"].ToString());
               xw.WriteEndElement();
           }
           xw.WriteEndElement();
           xw.WriteEndDocument();
           xw.Close();
           dt.Dispose();

       }
    }
}

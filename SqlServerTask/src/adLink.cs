/*
 * Stores, reads, deletes and switches the state of ad link rows through stored procedures, all on
 * SqlHelper.ConnectionString. Each successful add, mod, delete or state change then calls
 * buildIndexADLinkXml, which rewrites a static XML file from a fixed query, so the file follows
 * the table after every write made through this class. getContent maps one row onto a
 * Model.adLink, and getXmlList hands back the procedure's XML output as a reader. The rebuild
 * resolves its path through the current HTTP request, so the writing methods need a live web
 * request.
 */
using System;
using System.Text;
using Model;
using System.Data;
using System.Data.SqlClient;
using System.Web;
namespace SqlServerTask
{
    public class adLink
    {
        public int add(Model.adLink mdl)
        {
            SqlParameter[] par = {
                                    new SqlParameter("@type",mdl.type),
                                    new SqlParameter("@text", mdl.text),
                                     new SqlParameter("@link",mdl.link),
                                    new SqlParameter("@filePth", mdl.filePth),
                                    new SqlParameter("@width", mdl.width),
                                    new SqlParameter("@height", mdl.height),
                                    new SqlParameter("@pId", mdl.pId),
                                    new SqlParameter("@sort", mdl.sort),
                                    new SqlParameter("@remark", mdl.remark),
                                    new SqlParameter("@bkId", SqlDbType.Int)
                                };
            // The output parameter is found by position, so adding or reordering entries above it
            // changes the index that must be set here and read below.
            par[9].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spadLinkAdd", par);
            // Read only after the call. If the procedure leaves @bkId unset, Value is DBNull, its
            // ToString is empty and int.Parse throws, even though the row may already have been
            // written.
            int bkId = int.Parse(par[9].Value.ToString());
            // Runs after the write so the XML includes the change. If it throws, the insert has
            // still happened but no id is returned.
            buildIndexADLinkXml();
            return bkId;
        }
        public int mod(Model.adLink mdl)
        {
            SqlParameter[] par = {
                                    new SqlParameter("@id", mdl.id),
                                    new SqlParameter("@type",mdl.type),
                                    new SqlParameter("@text", mdl.text),
                                     new SqlParameter("@link",mdl.link),
                                    new SqlParameter("@filePth", mdl.filePth),
                                    new SqlParameter("@width", mdl.width),
                                    new SqlParameter("@height", mdl.height),
                                    new SqlParameter("@pId", mdl.pId),
                                    new SqlParameter("@sort", mdl.sort),
                                    new SqlParameter("@remark", mdl.remark),
                                    new SqlParameter("@bkId", SqlDbType.Int)
                                };
            par[10].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spadLinkMod", par);
            int bkId = int.Parse(par[10].Value.ToString());
            buildIndexADLinkXml();
            return bkId;
        }
        /// <summary>
        /// Returns null when the procedure gives no table or no row. Otherwise it fills the model
        /// from the first row only and does not set id or clickNum. Numeric, bool and date columns
        /// go through ToString and Parse, so a NULL in any of them throws FormatException. state
        /// must read as True or False, which is how a bit column prints.
        /// </summary>
        public Model.adLink getContent(int id)
        {
            Model.adLink mdl = new Model.adLink();
            SqlParameter[] par = {
                                    new SqlParameter("@id",SqlDbType.Int)
                                };
            par[0].Value = id;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spadLinkGet", "ds", par);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                mdl.type = dr["type"].ToString();
                mdl.text = dr["text"].ToString();
                mdl.pId = int.Parse(dr["pId"].ToString());
                mdl.link = dr["link"].ToString();
                mdl.width = short.Parse(dr["width"].ToString());
                mdl.height = short.Parse(dr["height"].ToString());
                mdl.filePth = dr["filePth"].ToString();
                mdl.state = bool.Parse(dr["state"].ToString());
                mdl.sort = int.Parse(dr["sort"].ToString());
                mdl.remark = dr["remark"].ToString();
                mdl.addTime = DateTime.Parse(dr["addTime"].ToString());

                // Delete only marks the row inside this local DataSet. The database is not
                // touched, and the values have already been copied out.
                dr.Delete();
                ds.Dispose();
                return mdl;
            }
            return null;
        }
        /// <summary>
        /// Returns 1 when both the procedure and the XML rebuild finish, and 0 on any exception. A
        /// 0 can therefore follow a delete that did reach the database if only the rebuild failed.
        /// </summary>
        public int delOne(int id)
        {
            SqlParameter[] par = {
                                    new SqlParameter("@id",SqlDbType.Int)
                                };
            par[0].Value = id;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spadLinkDelOne", par);
                buildIndexADLinkXml();
                return 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// The string is sent as varchar(8000), so longer input is cut before the procedure sees it.
        /// </summary>
        public int DeleteMulti(string delStr)
        {
            SqlParameter[] par = {
                                    new SqlParameter("@delStr",SqlDbType.VarChar,8000)
            };
            par[0].Value = delStr;
            try
            {
                // The format of delStr is left entirely to the procedure. This method only maps
                // success to 1 and any exception to 0.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spadLinkDelMulti", par);
                buildIndexADLinkXml();
                return 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Same 8000-character limit as DeleteMulti. Returns 0 on any failure, including a failed
        /// XML rebuild.
        /// </summary>
        public int chgState(string chgStr, bool state)
        {
            SqlParameter[] par = {
                                    new SqlParameter("@chgStr",SqlDbType.VarChar,8000),
                                     new SqlParameter("@state",SqlDbType.Bit)
                                };
            par[0].Value = chgStr;
            // Bit parameter: true is sent as 1 and false as 0.
            par[1].Value = state;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spadLinkChgState", par);
                buildIndexADLinkXml();
                return 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Streams the procedure's XML result for the given pId. Nothing here reads or closes the
        /// reader, so the caller must do both. This read neither uses nor rebuilds the cached file.
        /// </summary>
        public System.Xml.XmlReader getXmlList(int pId)
        {
            SqlParameter[] par = {
                                    new SqlParameter("@pId",SqlDbType.Int)
                                };
            par[0].Value = pId;
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spadLinkXmlList", par);
        }
        /// <summary>
        /// Called after every successful write in this class. HttpContext.Current is null outside a
        /// web request, so calling it there fails at the MapPath step.
        /// </summary>
        public void buildIndexADLinkXml()
        {
            // Only rows with pId 15 and state 1 are written, whatever pId getXmlList is given.
            // They are ordered by sort ascending, then newest id first. The query runs before the
            // file is opened (and so emptied): a failed query leaves the old file as it was.
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, "  select * from web_adLink where pId=15 and state=1 order by sort asc,id desc", "dsADLink", null);
            DataTable dt = ds.Tables[0];
            // Opening the writer on this path creates or overwrites the file under the site-root
            // xml folder. From this point the old content is gone.
            System.Xml.XmlTextWriter fileXml = new System.Xml.XmlTextWriter(System.Web.HttpContext.Current.Server.MapPath("/xml/IndexADLink.xml"), System.Text.Encoding.UTF8);
            fileXml.Formatting = System.Xml.Formatting.Indented;
            fileXml.WriteStartDocument();      //写头部标记 
            fileXml.WriteStartElement("root");   //元素开始，括号里是元素的名称 
            // With no matching rows the file still gets an XML declaration and an empty root
            // element.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row becomes one web_adLink element whose children hold the column
                    // values as text. A NULL column gives an empty element, and state and addTime
                    // are written in their ToString forms, such as True or False.
                    fileXml.WriteStartElement("web_adLink");

                    fileXml.WriteElementString("id", dt.Rows[i]["id"].ToString());
                    fileXml.WriteElementString("type", dt.Rows[i]["type"].ToString());
                    fileXml.WriteElementString("text", dt.Rows[i]["text"].ToString());
                    fileXml.WriteElementString("link", dt.Rows[i]["link"].ToString());
                    fileXml.WriteElementString("filePth", dt.Rows[i]["filePth"].ToString());
                    fileXml.WriteElementString("width", dt.Rows[i]["width"].ToString());
                    fileXml.WriteElementString("height", dt.Rows[i]["height"].ToString());
                    fileXml.WriteElementString("pId", dt.Rows[i]["pId"].ToString());
                    fileXml.WriteElementString("sort", dt.Rows[i]["sort"].ToString());
                    fileXml.WriteElementString("remark", dt.Rows[i]["remark"].ToString());
                    fileXml.WriteElementString("addTime", dt.Rows[i]["addTime"].ToString());
                    fileXml.WriteElementString("clickNum", dt.Rows[i]["clickNum"].ToString());
                    fileXml.WriteElementString("state", dt.Rows[i]["state"].ToString());
                    fileXml.WriteEndElement();
                }
            }
            // Only the table is disposed here. Close below flushes the text and releases the file.
            dt.Dispose();
            fileXml.WriteEndDocument();    //结束跟元素 
            fileXml.Close();        //书写完毕，关闭XmlTextWriter类 
        }
    }
}

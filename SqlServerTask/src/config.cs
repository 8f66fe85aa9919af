/*
 * Saves the site settings and keeps a copy of them in an XML file under the web root. update sends
 * the model's ten values to the spConfigUpdate stored procedure and then calls buildConfigXml.
 * buildConfigXml reads the settings back through getContent with id 0 and rewrites the file from
 * the rows it gets. The file path is resolved through HttpContext.Current, so the rebuild, and
 * therefore a successful update, needs a web request in progress.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.Web;

namespace SqlServerTask
{
    public class config
    {
        /// <summary>
        /// Returns "1" on success and the exception's message on any failure instead of throwing.
        /// The XML rebuild sits inside the same try, so if writing the file fails the caller
        /// receives that message even though the stored procedure has already saved the settings.
        /// </summary>
        public string update(Model.config mdl)
        {

            SqlParameter[] myParm ={ new SqlParameter("@id", mdl.id),
                                     new SqlParameter("@titleBegin", mdl.titleBegin),	
                                     new SqlParameter("@titleEnd", mdl.titleEnd),
                                     new SqlParameter("@titleDefault", mdl.titleDefault),	
                                     new SqlParameter("@keyDefault", mdl.keyDefault),	
                                     new SqlParameter("@desDefault", mdl.desDefault),
                                     new SqlParameter("@proSmlPicWidth", mdl.proSmlPicWidth),
                                     new SqlParameter("@proSmlPicHeight", mdl.proSmlPicHeight),
                                     new SqlParameter("@proBigPicWidth", mdl.proBigPicWidth),
                                     new SqlParameter("@proBigPicHeight", mdl.proBigPicHeight)
                                   };
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spConfigUpdate", myParm);
                buildConfigXml();//重新生成Xml
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 获取设置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable getContent(int id)
        {
         // The id goes in as a typed int parameter, and the result is the first table of whatever
         // spConfigGet returns.
         SqlParameter[] myParm ={new SqlParameter("@id",SqlDbType.Int)};
            myParm[0].Value = id;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spConfigGet", "ds", myParm);
            DataTable dt = ds.Tables[0]; 
            return dt;
        }
        /// <summary>
        /// 生成xml文件
        /// </summary>
        public void buildConfigXml()
        {
            DataTable dtCon = getContent(0);
            // MapPath with a leading slash resolves against the application root, and the writer
            // replaces any existing config.xml with indented UTF-8 output.
            XmlTextWriter xr = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/config.xml"), System.Text.Encoding.UTF8);
            xr.Formatting = Formatting.Indented;
            xr.WriteStartDocument();
            xr.WriteStartElement("root");
            // Each returned row becomes one config element holding the nine settings as child
            // elements. An empty table still produces a well-formed file with an empty root.
            for (int j = 0; j < dtCon.Rows.Count; j++)
            {
                xr.WriteStartElement("config");
                xr.WriteElementString("titleBegin", dtCon.Rows[j]["titleBegin"].ToString());
                xr.WriteElementString("titleEnd", dtCon.Rows[j]["titleEnd"].ToString());
                xr.WriteElementString("titleDefault", dtCon.Rows[j]["titleDefault"].ToString());
                xr.WriteElementString("keyDefault", dtCon.Rows[j]["keyDefault"].ToString());
                xr.WriteElementString("desDefault", dtCon.Rows[j]["desDefault"].ToString());
                xr.WriteElementString("proSmlPicWidth", dtCon.Rows[j]["proSmlPicWidth"].ToString());
                xr.WriteElementString("proSmlPicHeight", dtCon.Rows[j]["proSmlPicHeight"].ToString());
                xr.WriteElementString("proBigPicWidth", dtCon.Rows[j]["proBigPicWidth"].ToString());
                xr.WriteElementString("proBigPicHeight", dtCon.Rows[j]["proBigPicHeight"].ToString());
                xr.WriteEndElement();
            }
            xr.WriteEndElement();//End  root
            xr.WriteEndDocument();
            // Closing the writer flushes the remaining output to disk; skipping it would leave the
            // file incomplete and locked.
            xr.Close();
            dtCon.Dispose();
        }
    }
}

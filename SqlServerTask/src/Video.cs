/*
 * Reads video rows from the T_Video table through SqlHelper, deletes several videos through a
 * stored procedure, and writes one video to an XML file under the site root. buildVedioXml calls
 * GetVedioInfo with an empty filter, so it gets every row ordered by id and writes only the
 * lowest-id row.
 */
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Xml;
using Model;

namespace SqlServerTask
{
    public class Video
    {
        /// <summary>
        /// Reset to a new string at the start of each GetVedioInfo call.
        /// </summary>
        private string sql = string.Empty;

        /// <summary>
        /// 获取视频参数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetVedioInfo(string strWhere)
        {
            sql = "select * from T_Video ";
            // Null and empty both mean no where clause, and the order by is always added so the
            // rows come back sorted by id.
            if (strWhere != null && strWhere != "")
                sql += " where " + strWhere;

            sql += " order by id asc";

            SqlParameter[] parameters ={};
            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "T_video", parameters);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="delStr"></param>
        /// <returns></returns>
        public int DeleteMulti(string delStr)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@delStr" , SqlDbType.VarChar,8000)
					};
            parameters[0].Value = delStr;

            // Any exception is caught and reported as 0, and 1 means the procedure ran, not how
            // many rows it deleted.
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                       "spVideoDelMulti", parameters);
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 构造视频小xml
        /// </summary>
        public void buildVedioXml()
        { 
            DataSet ds = GetVedioInfo("");
            DataTable dt = ds.Tables[0];
            // The path is mapped from the site root, so this needs a current HTTP request.
            XmlTextWriter xw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/vedio.xml"), System.Text.Encoding.UTF8);
            xw.Formatting = Formatting.Indented;

            xw.WriteStartDocument();
            xw.WriteStartElement("root");
            // With no rows, the file still gets an empty root element.
            if (dt.Rows.Count > 0)
            {
                //视频播放地址
                xw.WriteElementString("id", dt.Rows[0]["id"].ToString());
                xw.WriteElementString("video_url", dt.Rows[0]["video_url"].ToString());
                xw.WriteElementString("video_detail", dt.Rows[0]["video_detail"].ToString());
                xw.WriteElementString("video_file", dt.Rows[0]["video_file"].ToString());
                xw.WriteElementString("type", dt.Rows[0]["type"].ToString());
            }
            xw.WriteEndElement();
            xw.WriteEndDocument();
            xw.Close();
            dt.Dispose();
        }
    }
}

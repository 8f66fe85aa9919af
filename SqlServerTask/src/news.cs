/*
 * Manages news articles through stored procedures. add, update, the deletes and the batch flag
 * changes write to the database, getContent maps one row to Model.news, and two readers return XML
 * produced by procedures. After a write, it regenerates one or both static files,
 * /xml/newsRecommend.xml and /xml/newsIndex.xml, by rereading a procedure with pId 0 and
 * overwriting the file. Because the files are located with MapPath, these rebuilds need a live
 * HttpContext. add and update let exceptions escape, while the delete and change methods return 0
 * on any failure and 1 otherwise.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Xml;
using Model;

namespace SqlServerTask
{
    public class news
    {
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="mdl">参数</param>
        /// <returns>return 1：成功；</returns>
        public int add(Model.news mdl)
        {
            // @bkId is read back by its index 19, so the order of this array must stay as it is.
            SqlParameter[] parameters = {
					new SqlParameter("@title", mdl.title),
					new SqlParameter("@content", mdl.content),
					new SqlParameter("@summary", mdl.summary),
					new SqlParameter("@isLink", mdl.isLink),
					new SqlParameter("@linkUrl", mdl.linkUrl),
                    new SqlParameter("@key1",mdl.key1),
                    new SqlParameter("@key2",mdl.key2),
                    new SqlParameter("@key3",mdl.key3),
                    new SqlParameter("@author",mdl.author),
                    new SqlParameter("@source",mdl.source),
                    new SqlParameter("@pId",mdl.pId),
                    new SqlParameter("@icoPath",mdl.icoPath),
                    new SqlParameter("@state",mdl.state),
                    new SqlParameter("@isRecommend",mdl.isRecommend),
                    new SqlParameter("@isIndex",mdl.isIndex),
                    new SqlParameter("@addTime",mdl.addTime),
                    new SqlParameter("@seoTitle",mdl.seoTitle),
                    new SqlParameter("@seoKeywords",mdl.seoKeywords),
                    new SqlParameter("@seoDescription",mdl.seoDescription),
                    new SqlParameter("@bkId",SqlDbType.Int)
			};
            // The direction is set before the call so that the procedure's value lands in
            // parameters[19].
            parameters[19].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsAdd", parameters);

            // If @bkId comes back NULL, Parse throws after the row is inserted, and the XML files
            // are then not rebuilt.
            int back = int.Parse(parameters[19].Value.ToString());
            // Both files are rebuilt with pId 0 whatever pId the new article has. The rebuild runs
            // after the insert, so it sees the new row.
            buildRecommendXml(0);
            buildIndexXml(0);
            return back;
        }

        /// <summary>
        /// Returns null when the procedure yields no result set or no row, so callers must check
        /// for null before using the entity.
        /// </summary>
        public Model.news getContent(long id)
        {
            Model.news mdl = new Model.news();

            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
            parameters[0].Value = id;

            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsGet", "ds", parameters);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                mdl.title = row["title"].ToString();
                mdl.content = row["content"].ToString();
                mdl.key1 = row["key1"].ToString();
                mdl.key2 = row["key2"].ToString();
                mdl.key3 = row["key3"].ToString();
                mdl.author = row["author"].ToString();
                mdl.source = row["source"].ToString();
                mdl.summary = row["summary"].ToString();
                // Bit columns become "True" or "False" through ToString, which bool.Parse accepts.
                // A NULL becomes an empty string and throws.
                mdl.isLink = bool.Parse(row["isLink"].ToString());
                mdl.linkUrl = row["linkUrl"].ToString();
                mdl.pId = int.Parse(row["pId"].ToString());
                mdl.state = bool.Parse(row["state"].ToString());
                mdl.isIndex = bool.Parse(row["isIndex"].ToString());
                mdl.isRecommend = bool.Parse(row["isRecommend"].ToString());
                // addTime round-trips through its text form in the current culture.
                mdl.addTime = DateTime.Parse(row["addTime"].ToString());
                mdl.seoTitle = row["seoTitle"].ToString();
                mdl.seoKeywords = row["seoKeywords"].ToString();
                mdl.seoDescription = row["seoDescription"].ToString();
                mdl.icoPath = row["icoPath"].ToString();
                // countNum is only read here; add and update never send it.
                mdl.countNum = long.Parse(row["countNum"].ToString());
                row.Delete();
                ds.Dispose();
                return mdl;
            }
            else
                return null;
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="mdl">参数</param>
        /// <returns>return 1 :成功；return 0 :失败</returns>
        public int update(Model.news mdl)
        {
            // @id comes first here, which moves @bkId to index 20.
            SqlParameter[] parameters = {
					new SqlParameter("@id", mdl.id),
					new SqlParameter("@title", mdl.title),
					new SqlParameter("@content", mdl.content),
					new SqlParameter("@summary", mdl.summary),
					new SqlParameter("@isLink", mdl.isLink),
					new SqlParameter("@linkUrl", mdl.linkUrl),
                    new SqlParameter("@key1",mdl.key1),
                    new SqlParameter("@key2",mdl.key2),
                    new SqlParameter("@key3",mdl.key3),
                    new SqlParameter("@author",mdl.author),
                    new SqlParameter("@source",mdl.source),
                    new SqlParameter("@pId",mdl.pId),
                    new SqlParameter("@icoPath",mdl.icoPath),
                    new SqlParameter("@state",mdl.state),
                    new SqlParameter("@isRecommend",mdl.isRecommend),
                    new SqlParameter("@isIndex",mdl.isIndex),
                    new SqlParameter("@addTime",mdl.addTime),
                    new SqlParameter("@seoTitle",mdl.seoTitle),
                    new SqlParameter("@seoKeywords",mdl.seoKeywords),
                    new SqlParameter("@seoDescription",mdl.seoDescription),
                    new SqlParameter("@bkId",SqlDbType.Int)
			};
            parameters[20].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsMod", parameters);

            // Only a @bkId of 1 counts as success. Any other number returns 0 and leaves both XML
            // files untouched.
            int back = int.Parse(parameters[20].Value.ToString());
            if (back == 1)
            {
                buildRecommendXml(0);
                buildIndexXml(0);
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns>return 1 :成功；return 0 :失败</returns>
        public int delOne(long id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            // Any exception gives 0, whether it comes from the procedure or from a file rebuild.
            // In the second case the delete has already run.
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsDelOne", parameters);
                buildRecommendXml(0);
                buildIndexXml(0);
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 删除多条记录
        /// </summary>
        /// <param name="delStr">以逗号分割的ID</param>
        /// <returns>return 1 :成功；return 0 :失败</returns>
        public int DeleteMulti(string delStr)
        {
            // The ids arrive as one comma-separated string such as "3,7,12". Input longer than
            // 8000 characters is cut to that size before it is sent.
            SqlParameter[] parameters = {
					new SqlParameter("@delStr", SqlDbType.VarChar,8000)
			};
            parameters[0].Value = delStr;

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsDelMulti", parameters);
                buildRecommendXml(0);
                buildIndexXml(0);
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 修改列表状态
        /// </summary>
        /// <param name="chgStr">以逗号分割的ID</param>
        /// <param name="state">状态</param>
        /// <returns>return 1 :成功；return 0 :失败</returns>
        public int chgState(string chgStr, bool state)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@chgStr", SqlDbType.VarChar,8000),
                    new SqlParameter("@state",SqlDbType.Bit)
			};
            parameters[0].Value = chgStr;
            parameters[1].Value = state;

            try
            {
                // Both files are rebuilt after a state change.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsChgState", parameters);
                buildRecommendXml(0);
                buildIndexXml(0);
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 修改是否推荐新闻状态
        /// </summary>
        /// <param name="chgStr">以逗号分割的id</param>
        /// <param name="state">状态</param>
        /// <returns>return 1 :成功；return 0 :失败</returns>
        public int chgRecommend(string chgStr, bool state)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@chgStr", SqlDbType.VarChar,8000),
                    new SqlParameter("@state",SqlDbType.Bit)
			};
            parameters[0].Value = chgStr;
            parameters[1].Value = state;

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsChgRecommend", parameters);
                // Only the recommendation file is rebuilt here; the index file is left as it was.
                buildRecommendXml(0);
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 修改是否首页状态
        /// </summary>
        /// <param name="chgStr">以逗号分割的id</param>
        /// <param name="state">状态</param>
        /// <returns>return 1 :成功；return 0 :失败</returns>
        public int chgIndex(string chgStr, bool state)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@chgStr", SqlDbType.VarChar,8000),
                    new SqlParameter("@state",SqlDbType.Bit)
			};
            parameters[0].Value = chgStr;
            parameters[1].Value = state;

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsChgIndex", parameters);
                // Only the index file is rebuilt here; the recommendation file is left as it was.
                buildIndexXml(0);
                return 1;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 获取xml数据列表
        /// </summary>
        /// <param name="bigId">大类Id</param>
        /// <param name="midId">中类Id</param>
        /// <returns>Xmlreader</returns>
        public XmlReader getXmlList(int bigId,int midId)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@bigId",SqlDbType.Int),
                    new SqlParameter("@midId",SqlDbType.Int)
                                       };
            parameters[0].Value = bigId;
            parameters[1].Value = midId;
            // The reader from SqlHelper.ExXmlReader is returned unchanged, with both category ids
            // passed as ints.
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsXmlList", parameters);
        }

        public XmlReader getXmlDetail(long id)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@id",SqlDbType.BigInt)};
            parameters[0].Value = id;
            // The same as getXmlList but for one article, keyed by a BigInt id.
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsXmlDetail", parameters);
        }

        /// <summary>
        /// Every caller in this class passes 0. The method writes each row from spNewsXmlRecommend
        /// as a web_news element.
        /// </summary>
        public void buildRecommendXml(int pId)
        {
            SqlParameter[] parameters = { new SqlParameter("@pId", SqlDbType.Int) };
            parameters[0].Value = pId;
            DataSet DS = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsXmlRecommend", "ds", parameters);
            DataTable dt = DS.Tables[0];
            // Given a path, XmlTextWriter creates or overwrites the file. Outside a request
            // HttpContext.Current is null, so this line throws.
            XmlTextWriter xtw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/newsRecommend.xml"), Encoding.UTF8);
            xtw.Formatting = Formatting.Indented;
            xtw.WriteStartDocument();
            xtw.WriteStartElement("root");
            // With no rows the file is still written, holding only an empty root element.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                xtw.WriteStartElement("web_news");
                // This file stores id, title and addTime as attributes, while the index file
                // stores its fields as child elements. Code that reads either file must match its
                // layout.
                xtw.WriteAttributeString("id", dt.Rows[i]["id"].ToString());
                xtw.WriteAttributeString("title", dt.Rows[i]["title"].ToString());
                xtw.WriteAttributeString("addTime", dt.Rows[i]["addTime"].ToString());
                xtw.WriteEndElement();
            }
            xtw.WriteEndElement();
            xtw.WriteEndDocument();
            // Close flushes the buffered output to disk and releases the file.
            xtw.Close();
            dt.Dispose();
        }

        /// <summary>
        /// Follows the same steps as buildRecommendXml, but reads spNewsXmlIndex and writes six
        /// fields per article as child elements.
        /// </summary>
        public void buildIndexXml(int pId)
        {
            SqlParameter[] parameters = { new SqlParameter("@pId", SqlDbType.Int) };
            parameters[0].Value = pId;
            DataSet DS = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNewsXmlIndex", "ds", parameters);
            DataTable dt = DS.Tables[0];
            XmlTextWriter xtw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/newsIndex.xml"), Encoding.UTF8);
            xtw.Formatting = Formatting.Indented;
            xtw.WriteStartDocument();
            xtw.WriteStartElement("root");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                xtw.WriteStartElement("web_news");
                // WriteElementString escapes characters such as < and & in the title and summary
                // text.
                xtw.WriteElementString("id", dt.Rows[i]["id"].ToString());
                xtw.WriteElementString("title", dt.Rows[i]["title"].ToString());
                xtw.WriteElementString("icoPath", dt.Rows[i]["icoPath"].ToString());
                xtw.WriteElementString("summary", dt.Rows[i]["summary"].ToString());
                xtw.WriteElementString("pId", dt.Rows[i]["pId"].ToString());
                xtw.WriteElementString("addTime", dt.Rows[i]["addTime"].ToString());
                xtw.WriteEndElement();
            }
            xtw.WriteEndElement();
            xtw.WriteEndDocument();
            xtw.Close();
            dt.Dispose();
        }
    }
}

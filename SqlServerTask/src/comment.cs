/*
 * Stores and changes comments through stored procedures that take a table name, and after each
 * change rewrites a static XML file of that table's comments under /xml. add, delOne, DeleteMulti
 * and chgState each run their procedure and then call buildXml with the same table name, so the
 * file follows the database. getXmlList reads straight from the database instead. Because buildXml
 * maps its path through HttpContext.Current, the write methods need a live web request. Failures
 * are reported three ways: add lets exceptions propagate, delOne and DeleteMulti return 0, and
 * chgState returns the exception message.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using Model;
using System.Data;
using System.Xml;
using System.Web;


namespace SqlServerTask
{
    public class comment
    {
        public int add(Model.comment mdl)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@content" , mdl.content),					
					new SqlParameter("@userName" , mdl.userName),					
					new SqlParameter("@objId" , mdl.objId),					
					new SqlParameter("@ip" , mdl.ip),					
					new SqlParameter("@star" , mdl.star),
                    new SqlParameter("@tbName" , mdl.tbName),
					new SqlParameter("@bkId",SqlDbType.Int)
                	};
            // Index 6 is @bkId, the last entry. The index must change if a parameter is inserted
            // before it.
            parameters[6].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spCommentAdd", parameters);
            
            // The output value can only be read after the call returns. If the procedure leaves
            // @bkId unset, ToString gives an empty string and int.Parse throws. The value is
            // returned as-is, with no mapping to 1 or 0.
            int result = int.Parse(parameters[6].Value.ToString());
            // The rebuild runs after the insert so the new comment appears in the file. An
            // exception here propagates even though the row is already stored.
            buildXml(mdl.tbName);
            return result;

        }
        
        /// <summary>
        /// 删除一个
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int delOne(long id,string tbName)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id" , SqlDbType.Int),
                    new SqlParameter("@tbName" , SqlDbType.VarChar,30)
					};
            parameters[0].Value = id;
            parameters[1].Value = tbName;
            // Any exception from the delete or from the rebuild gives 0, so a 0 does not prove the
            // row still exists.
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spCommentDelOne", parameters);
                buildXml(tbName);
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
        /// <param name="delStr"></param>
        /// <returns></returns>
        public int DeleteMulti(string delStr, string tbName)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@delStr" , SqlDbType.VarChar,8000),
                    new SqlParameter("@tbName" , SqlDbType.VarChar,30)
					};
            // delStr is passed through unchanged, and the procedure decides how to split it.
            parameters[0].Value = delStr;
            parameters[1].Value = tbName;

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                       "spCommentDelMulti", parameters);
                buildXml(tbName);
                return 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 改变审核状态
        /// </summary>
        /// <param name="chgStr"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public string chgState(string chgStr, bool state,string tbName)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@chgStr" , SqlDbType.VarChar,8000),
                    new SqlParameter("@state" , SqlDbType.Bit),
                    new SqlParameter("@tbName" , SqlDbType.VarChar,20)
					};
            parameters[0].Value = chgStr;
            parameters[1].Value = state;
            parameters[2].Value = tbName;
            // The rebuild sits inside the try. If writing the file fails after the state change
            // has succeeded, the caller gets the error message rather than "1".
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spCommentChgState", parameters);
                buildXml(tbName);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        public XmlReader getXmlList(long id, string tbName,int topNum)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id" , SqlDbType.BigInt),
                    new SqlParameter("@tbName" , SqlDbType.VarChar,20),
                    new SqlParameter("@topNum" , SqlDbType.Int)
					};
            parameters[0].Value = id;
            parameters[1].Value = tbName;
            parameters[2].Value = topNum;

            // The reader is whatever spCommentXmlList returns for this id, table and row limit. No
            // file is involved.
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spCommentXmlList", parameters);
        }


        /// <summary>
        /// 构造小xml
        /// </summary>
        public void buildXml(string tbName)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@tbName" , SqlDbType.VarChar,30)					
					};
            parameters[0].Value = tbName;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spCommentXml", "ds", parameters);
            DataTable dt = ds.Tables[0];
            string filename = "commentNews.xml";
            // For example, "web_commentProduct" gives commentPro.xml. Any other name, including
            // null, falls to default and gives commentNews.xml, so two other tables would
            // overwrite the same file.
            switch (tbName)
            {
                case "web_commentProduct":
                    filename = "commentPro.xml";
                    break;
                default:
                    filename = "commentNews.xml";
                    break;
            }
            
            // Opening the writer replaces the existing file, and the new content is complete only
            // once Close runs.
            XmlTextWriter xw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/" + filename), System.Text.Encoding.UTF8);
            xw.Formatting = Formatting.Indented;

            xw.WriteStartDocument();
            xw.WriteStartElement("root");
            // One web_comment element is written per row, and no rows leaves an empty root. Values
            // go through ToString, so a NULL column becomes an empty element.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                xw.WriteStartElement("web_comment");
                xw.WriteElementString("id", dt.Rows[i]["id"].ToString());
                xw.WriteElementString("content", dt.Rows[i]["content"].ToString());
                xw.WriteElementString("objId", dt.Rows[i]["objId"].ToString());
                xw.WriteElementString("userName", dt.Rows[i]["userName"].ToString());
                xw.WriteElementString("ip", dt.Rows[i]["ip"].ToString());
                xw.WriteElementString("star", dt.Rows[i]["star"].ToString());
                xw.WriteElementString("addTime", dt.Rows[i]["addTime"].ToString());
                xw.WriteElementString("state", dt.Rows[i]["state"].ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndDocument();
            xw.Close();
            dt.Dispose();
        }
    }
}

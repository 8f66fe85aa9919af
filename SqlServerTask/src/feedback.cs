/*
 * Wraps the feedback stored procedures: adding an entry, loading one into a Model.feedback,
 * deleting one or many, switching the state of a list, and fetching list or detail XML. Each
 * method builds its own SqlParameter array and makes one SqlHelper call, so no state is kept
 * between calls. delOne, DeleteMulti and chgState catch every exception and report 1 or 0. add,
 * getContent and the XML readers let errors reach the caller.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.Web;
using Model;

namespace SqlServerTask
{
    public class feedback
    {
        public int add(Model.feedback mdl)
        {
            // These parameters take their SQL type from the model field's CLR type. Only @bkId is
            // typed explicitly, because it carries the new id back.
            SqlParameter[] parameters = {
					new SqlParameter("@title" , mdl.title),
					new SqlParameter("@content" , mdl.content),
					new SqlParameter("@tel" , mdl.tel),
					new SqlParameter("@email" , mdl.email),
					new SqlParameter("@ip" , mdl.ip),
                    new SqlParameter("@pId" , mdl.pId),
                    new SqlParameter("@userName" , mdl.userName),
					new SqlParameter("@bkId",SqlDbType.Int)
                	};
            // Index 7 must stay the position of @bkId in the array. Reordering or inserting
            // parameters without changing it marks the wrong one as output.
            parameters[7].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spFeedbackAdd", parameters);

            // The output is read only after the call returns. There is no catch, so a procedure
            // error or an output that is not an integer throws instead of returning a code.
            int result = int.Parse(parameters[7].Value.ToString());
            return result;

        }

        /// <summary>
        /// 获得实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.feedback getContent(long id)
        {
            Model.feedback mdl = new Model.feedback();
            SqlParameter[] parameters = {
					new SqlParameter("@id" , SqlDbType.BigInt)
					};
            parameters[0].Value = id;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spFeedbackGet", "ds", parameters);            
            // Only the first row is used. With no table or no row the method returns null, not an
            // empty model.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                mdl.title = dr["title"].ToString();
                mdl.content = dr["content"].ToString();                                
                mdl.ip = dr["ip"].ToString();
                mdl.tel = dr["tel"].ToString();
                mdl.email = dr["email"].ToString();
                // state must read as True or False, and addTime as a date the current culture
                // parses, or these parses throw.
                mdl.state = bool.Parse(dr["state"].ToString());
                mdl.addTime = DateTime.Parse(dr["addTime"].ToString());
                mdl.userName = dr["userName"].ToString();
                mdl.reply = dr["Reply"].ToString();
                // The values are already copied into mdl. Delete only marks the local DataRow, and
                // nothing writes it back to the database.
                dr.Delete();
                ds.Dispose();
                return mdl;
            }
            else
                return null;
        }

        /// <summary>
        /// 删除一个
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int delOne(long id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id" , SqlDbType.Int)
					};
            parameters[0].Value = id;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spFeedbackDelOne", parameters);
                // 1 means the procedure ran without an exception, not that a row was removed. Any
                // exception gives 0.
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
        public int DeleteMulti(string delStr)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@delStr" , SqlDbType.VarChar,8000)
					};
            // The whole string goes to the procedure as one value for it to interpret. With size
            // 8000, longer strings are cut.
            parameters[0].Value = delStr;

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                       "spFeedbackDelMulti", parameters);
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
        public int chgState(string chgStr, bool state)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@chgStr" , SqlDbType.VarChar,8000),
                    new SqlParameter("@state" , SqlDbType.Bit)            
					};
            parameters[0].Value = chgStr;
            // One state value goes with the whole chgStr value. The result is 1 or 0, as in
            // delOne.
            parameters[1].Value = state;            
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spFeedbackChgState", parameters);
                return 1;
            }
            catch
            {
                return 0;
            }
        }


        public XmlReader getXmlList(int pId)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@pId" , SqlDbType.Int)
					};
            parameters[0].Value = pId;

            // The reader comes back unread, and errors reach the caller, who must consume and
            // close it.
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spFeedbackXmlList", parameters);
        }

        public XmlReader getXmlDetail(long id)
        { 
            SqlParameter[] parameters = {
					new SqlParameter("@id" , SqlDbType.BigInt)
					};
            parameters[0].Value = id;

            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spFeedbackXmlDetail", parameters);

        }
    }
}

/*
 * Wraps the member-level stored procedures. add and update send a MODEL.memLevel as named
 * parameters, mng returns the whole list as a DataSet, getContent rebuilds one entity from the
 * first returned row, and delOne removes a level by id. add lets database errors escape as
 * exceptions. update and delOne catch them and return the message, using "1" to mean success.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using MODEL = Model;

namespace SqlServerTask
{
    public class memLevel
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="mdl"></param>
        /// <returns></returns>
        public int add(MODEL.memLevel mdl)
        {
            // The output parameter @bkId is later found by its index 5, so inserting a parameter
            // anywhere before it shifts that index.
            SqlParameter[] parameters = {
					new SqlParameter("@levelName" , mdl.levelName),
                new SqlParameter("@levelOrder" , mdl.levelOrder),
                new SqlParameter("@rate" , mdl.rate),
                new SqlParameter("@remark" , mdl.remark),
                new SqlParameter("@type" , mdl.type),
					new SqlParameter("@bkId",SqlDbType.Int)
                	};
            // The direction must be set before the call so that the procedure's value is copied
            // back into parameters[5] afterwards.
            parameters[5].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spmemLevelAdd", parameters);

            // If the procedure leaves @bkId NULL, ToString gives an empty string and Parse throws,
            // even though the insert has already run.
            int result = int.Parse(parameters[5].Value.ToString());
            return result;

        }

        /// <summary>
        /// 管理
        /// </summary>
        /// <returns></returns>
        public DataSet mng()
        {
            // An empty parameter array is passed, so the procedure is called with no arguments.
            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemLevelMng", "ds", new SqlParameter[0]);
        }

        /// <summary>
        /// 获得实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MODEL.memLevel getContent(int id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id" , id)
                	};
            // An id the procedure returns no row for makes Rows[0] below throw an exception.
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spMemLevelGet", "ds", parameters);
            MODEL.memLevel mdl = new MODEL.memLevel();
            // The id is copied from the argument, not read from the returned row.
            mdl.id = id;

            mdl.levelName = ds.Tables[0].Rows[0]["levelName"].ToString();
            // levelOrder and rate round-trip through their text form, so a NULL column yields an
            // empty string and Parse throws.
            mdl.levelOrder = short.Parse(ds.Tables[0].Rows[0]["levelOrder"].ToString());
            mdl.rate = decimal.Parse(ds.Tables[0].Rows[0]["rate"].ToString());
            mdl.remark = ds.Tables[0].Rows[0]["remark"].ToString();
            ds.Dispose();
            ds.Clear();

            return mdl;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="mdl"></param>
        /// <returns></returns>
        public string update(MODEL.memLevel mdl)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@id" , mdl.id),
					new SqlParameter("@levelName" , mdl.levelName),
					new SqlParameter("@levelOrder" , mdl.levelOrder),
					new SqlParameter("@rate" , mdl.rate),
					new SqlParameter("@remark" , mdl.remark),
                    new SqlParameter("@type" , mdl.type),
					new SqlParameter("@bkId" , SqlDbType.Int)
					};
            parameters[6].Direction = ParameterDirection.Output;
            // Callers compare the result to "1". Any other string is the exception message from
            // the database call.
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spmemLevelUpdate", parameters);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 删除一个
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string delOne(int id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id" , SqlDbType.Int)
					};
            // The value is set after construction because the constructor only took a SqlDbType,
            // which leaves Value empty.
            parameters[0].Value = id;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spmemLevelDelOne", parameters);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}

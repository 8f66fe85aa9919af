/*
 * Manages administrator accounts. Each method builds a SqlParameter array for one stored procedure
 * and runs it through SqlHelper.ExecuteNonQuery. Where the procedure has an output @bkId, that
 * value is the result. Four of the five methods turn an exception into a returned message or 0,
 * but login lets exceptions reach the caller.
 */
using System;
using Model;
using System.Data.SqlClient;
using System.Data;

namespace SqlServerTask
{
    public class admin
    {
        public string add(Model.admin mdl)
        {
            // The school id is fixed at 1 here and is not taken from mdl.
            SqlParameter[] parameters = {
					new SqlParameter("@adminName" , mdl.adminName),
					new SqlParameter("@adminPass" , mdl.adminPass),
					new SqlParameter("@schoolId" , 1),
					new SqlParameter("@bkId",SqlDbType.Int)
					};
            parameters[3].Direction = ParameterDirection.Output;
            try
            {
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, 
                CommandType.StoredProcedure, "spAdminAdd", parameters);
            // On success the caller gets the @bkId value as text, and on failure it gets the
            // exception message. Both outcomes are strings, so callers must tell them apart by
            // their content.
            return parameters[3].Value.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        public int login(string adminName,string adminPass)
        {
            // Both inputs are declared varchar(50), so a longer name or password is cut to 50
            // characters before the procedure sees it.
            SqlParameter[] parameters = {
            new SqlParameter("@adminName",SqlDbType.VarChar,50),
            new SqlParameter("@adminPass",SqlDbType.VarChar,50),
            new SqlParameter("@bkId",SqlDbType.Int)
            };

            parameters[0].Value = adminName;
            parameters[1].Value = adminPass;
            parameters[2].Direction = ParameterDirection.Output;

             // There is no try block, so connection and procedure errors reach the caller. A NULL
             // @bkId makes int.Parse throw.
             SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString,
                            CommandType.StoredProcedure, "spAdminLogin", parameters);

             return int.Parse(parameters[2].Value.ToString());
        }



        public string Mod(Model.admin mdl)
        {
            // @id sits fourth in this array, so the output slot is index 4. Reordering the array
            // means changing that index as well.
            SqlParameter[] parameters = {
					new SqlParameter("@adminName" , mdl.adminName),
					new SqlParameter("@adminPass" , mdl.adminPass),
					new SqlParameter("@schoolId" , 1),
					new SqlParameter("@id" , mdl.id),
					new SqlParameter("@bkId",SqlDbType.Int)
					};
            parameters[4].Direction = ParameterDirection.Output;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, 
                    CommandType.StoredProcedure, "spAdminMod", parameters);
                return parameters[4].Value.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        public string delOne(int id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id" , SqlDbType.Int),
                    new SqlParameter("@bkId" , SqlDbType.Int)
					};
            parameters[0].Value = id;
            parameters[1].Direction = ParameterDirection.Output;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spAdminDelOne", parameters);
                // Returns the procedure's @bkId as text, or the exception message if the call
                // fails.
                return parameters[1].Value.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        

        /// <summary>
        /// 初始化密码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int initPass(int id)
        { 
            SqlParameter[] parameters = {					
					new SqlParameter("@id" , SqlDbType.Int)
					};
            parameters[0].Value = id;
            
            try
            {
                // No output is read, so 1 only means the procedure ran without an exception.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spAdminInitPass", parameters);
                return 1;
            }
            catch
            {
                return 0;
            }
        }
    }
}

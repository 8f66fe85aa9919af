/*
 * Checks a member's credentials: true only when at least one web_memPerson row matches both the
 * email and the userPass, queried through SqlHelper's DataSet overload.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace SqlServerTask
{
    public class login
    {

        public bool logins(web_memPerson obj)
        {
            string sql = "select id from  web_memPerson where email=@email and userpass=@userPass";
            // A null email or password is sent as DBNull, which never matches under the default
            // ANSI_NULLS setting, so the check returns false.
            SqlParameter[] parameters = {
                    new SqlParameter("@email", (object)obj.email ?? DBNull.Value),
                    new SqlParameter("@userPass", (object)obj.userPass ?? DBNull.Value)
            };
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "member", parameters).Tables[0];
            if (dt.Rows.Count == 0)
                return false;
            else
                return true;
        }
    }
}

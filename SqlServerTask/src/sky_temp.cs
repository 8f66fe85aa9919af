/*
 * Wraps single stored procedures and raw SQL text for several kinds of records, sharing nothing
 * but SqlHelper.ConnectionString between calls. The delete and update methods turn the
 * affected-row count into a bool: true only when it is above zero, and false on zero, a negative
 * count or any exception. The select methods and ty_up take the procedure name from the caller and
 * return its result as a DataSet whose table is named "dt", letting exceptions pass through. al_up
 * and ty_up also take a parameter array built by the caller, so the caller decides names and
 * types.
 */
using System.Data;
using System.Data.SqlClient;
namespace SqlServerTask
{
    public class sky_temp
    {
        /// <summary>
        /// The result rests on the row count. A procedure that suppresses counts, for example with
        /// SET NOCOUNT ON, makes this return false even when it deleted the row.
        /// </summary>
        public bool smy_del(int id)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("@id",id)
                    };
            try
            {
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "PROC_DEL_SMYGL", param) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }


        /// <summary>
        /// The names are given without @ and must match the procedure's parameters. fw_price is
        /// inferred as decimal and the id is sent as a string, so any conversion is left to the
        /// server.
        /// </summary>
        public bool fwxm_up(string fw_name, decimal fw_price, string id)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("fw_name",fw_name),
                     new SqlParameter("fw_price",fw_price),
                     new SqlParameter("FW_id",id)
                    };
            try
            {
                return (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "PROC_UP_FWXMB", param) > 0);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// The caller chooses which procedure runs, and it always receives one parameter named pid
        /// carrying fw_id. Errors are not caught here.
        /// </summary>
        public DataSet fwxm_select(string fw_id, string proc_name)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("pid",fw_id)
                    };
            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, proc_name, "dt", param);
        }
        /// <summary>
        /// Same pattern as smy_del, against PROC_DEL_FWXM: true only for a positive affected-row
        /// count.
        /// </summary>
        public bool fwxm_del(int id)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("@id",id)
                    };
            try
            {
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "PROC_DEL_FWXM", param) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// The array order differs from the method signature. For a stored procedure SqlClient
        /// passes parameters by name, so only the names must match the procedure.
        /// </summary>
        public bool lb_up(string lb_name, string pid, string afwxm, string id, string acontent)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("lb_name",lb_name),
                     new SqlParameter("pid",pid),
                     new SqlParameter("id",id),
                     new SqlParameter("acontent",acontent),
                     new SqlParameter("afwxm",afwxm)
                    };
            try
            {
                return (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "PROC_UP_productclass", param) > 0);
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Like fwxm_select, but the single parameter is named id. A procedure that declares other
        /// parameters without defaults fails, and the exception reaches the caller.
        /// </summary>
        public DataSet lb_select(string lb_id, string proc_name)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("id",lb_id)
                    };
            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, proc_name, "dt", param);
        }
        public bool lb_del(int id)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("@id",id)
                    };
            try
            {
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "PROC_DEL_lbs", param) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// PROC_DEL_KF follows the same rule as the other deletes: a positive count gives true,
        /// anything else or an exception gives false.
        /// </summary>
        public bool kf_del(int id)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("@id",id)
                    };
            try
            {
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "PROC_DEL_KF", param) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true only for a positive row count. A failing procedure or a bad parameter set
        /// gives false rather than an exception, so the caller cannot tell the two apart.
        /// </summary>
        public bool al_up(SqlParameter[] param, string proc_name)
        {

            try
            {
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, proc_name, param) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Static, so it needs no instance. It runs the text as given with an empty parameter
        /// array, so any values must already be in the string. A statement that changes no rows, or
        /// a SELECT, for which ExecuteNonQuery reports -1, returns false.
        /// </summary>
        public static bool strSql(string sql)
        {

            try
            {
                SqlParameter[] param = new SqlParameter[]
                    {
                    
                    };
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, sql, param) > 0;
            }
            catch
            {
                return false;
            }
        }
        public bool al_del(int id)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("@id",id)
                    };
            try
            {
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "PROC_DEL_AL", param) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Takes parameters the same way al_up does, but returns the result set instead of a count
        /// and lets exceptions through, so the caller must handle failures.
        /// </summary>
        public DataSet ty_up(SqlParameter[] param, string proc_name)
        {

            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, proc_name, "dt", param);
        }
        /// <summary>
        /// PROC_DEL_DD follows the same rule: true for a positive count, and false for zero, a
        /// negative count or an exception.
        /// </summary>
        public bool dd_del(int id)
        {
            SqlParameter[] param = new SqlParameter[]
                    {
                    new SqlParameter("@id",id)
                    };
            try
            {
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "PROC_DEL_DD", param) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }
    }
}

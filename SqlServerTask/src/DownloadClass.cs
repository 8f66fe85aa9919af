/*
 * Reads and writes rows of the db_downloadclass table through SqlHelper. Each method builds its
 * own SqlParameter array and uses the shared SqlHelper.ConnectionString, so no state is kept
 * between calls. Add, Edit and Del return a bool, and on any exception they copy its message into
 * the passed object's ErrorMsg instead of throwing. The query methods let exceptions propagate.
 * GetBig returns id and aclsname pairs filtered on aclsid, and GetList pages through rows with a
 * stored procedure that also reports a total count.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Model;
namespace SqlServerTask
{
    public class DownloadClass : IDbopertion<Db_DownloadClass, DataTable>
    {

        #region IDbopertion<Db_DownloadClass,DataTable> 成员

        public bool Add(Model.Db_DownloadClass obj)
        {
            // All four fields are sent on every call, so the caller must fill ID, aClsName, aClsID
            // and Statevalue beforehand.
            SqlParameter[] pars ={
                                     new SqlParameter("@ID",obj.ID),
                                     new SqlParameter("@aClsname",obj.aClsName),
                                     new SqlParameter("@aClsID",obj.aClsID),
			                         new SqlParameter("@Statevalue",obj.Statevalue)
			                   };
            try
            {
                // The result of ExecuteNonQuery is ignored, so true only means no exception
                // occurred, not that a row changed.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "P_DownloadClass", pars);
                return true;
            }
            catch (Exception ex)
            {
                // Only the message is kept; the exception object itself is discarded.
                obj.ErrorMsg = ex.Message;
                return false;
            }
        }

        public bool Edit(Model.Db_DownloadClass obj)
        {
            SqlParameter[] pars ={
                                     new SqlParameter("@ID",obj.ID),
                                     new SqlParameter("@aClsname",obj.aClsName),
                                     new SqlParameter("@aClsID",obj.aClsID),
			                         new SqlParameter("@Statevalue",obj.Statevalue)
			                   };
            try
            {
                // This is the same procedure with the same parameters as Add, so the two calls
                // differ only in name, and anything that separates them must come from the values
                // sent.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "P_DownloadClass", pars);
                return true;
            }
            catch (Exception ex)
            {
                obj.ErrorMsg = ex.Message;
                return false;
            }
        }

        public bool Del(Model.Db_DownloadClass obj)
        {
            // Deletes by id; an id that matches no row deletes nothing and still returns true.
            string strsql = "Delete from db_downloadclass where id=@id";
            SqlParameter[] pars ={
                                     new SqlParameter("@id",obj.ID)
			                   };
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, strsql, pars);
                return true;
            }
            catch (Exception ex)
            {
                obj.ErrorMsg = ex.Message;
                return false;
            }
        }

        public DataTable View(Model.Db_DownloadClass obj)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetResult()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        public DataTable GetBig(DropDownList Drop)
        {
            // Selects rows whose aclsid is 0, highest id first.
            string sql = @"select id,aclsname from db_downloadclass where aclsid=0 order by id desc";
            // Only the first table of the returned DataSet is used, and errors are not caught
            // here.
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "getbig", null).Tables[0];
            return dt;
        }
        public DataTable GetBig(DropDownList Drop, int aCid)
        {
            string sql = "select id,aclsname from db_downloadclass where aclsid=@aclsid order by id desc";
            SqlParameter[] pars ={
                                     new SqlParameter("@aclsid",SqlDbType.Int)
			                   };
            // The parameter is declared as Int, so aCid is sent as an integer rather than having
            // its type inferred from the value.
            pars[0].Value = aCid;
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "getbig", pars).Tables[0];
            return dt;
        }
        /// <summary>
        /// 分页获取DownLoadClass
        /// </summary>
        /// <param name="NewPageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Recordcount"></param>
        /// <param name="Cid"></param>
        /// <returns></returns>
        public DataTable GetList(int NewPageIndex, int PageSize, out int Recordcount, int Cid)
        {
            SqlParameter[] pars = {
                                      new SqlParameter("@NewPageIndex",NewPageIndex),
                                      new SqlParameter("@PageSize",PageSize),
			                          new SqlParameter("@RecordCount",SqlDbType.BigInt),
                                      new SqlParameter("@Cid",Cid)
			                   };
            // Marked Output so the procedure can write the total count back into pars[2]; the
            // index ties this step to the array order above.
            pars[2].Direction = ParameterDirection.Output;
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "Get_DownloadClass", "DownloadClass", pars).Tables[0];
            // This is read only after the call returns. The BigInt is narrowed with int.Parse,
            // which throws OverflowException above int.MaxValue, for example 3000000000.
            Recordcount = int.Parse(pars[2].Value.ToString());
            return dt;
        }
    }

}

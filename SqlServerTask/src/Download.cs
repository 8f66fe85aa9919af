/*
 * Data access for download records through SqlHelper. GetList pages the list with Get_Downloadlist
 * and returns the total through an out parameter. Add and Edit send the same field list to
 * P_Download with a different @statevalue, Del deletes by id with plain SQL, and Views reads rows
 * from V_download. The class has no fields, so calls share no state. GetList and Views let
 * database errors propagate, unlike the write methods.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Model;

/// <summary>
/// Download 的摘要说明
/// </summary>
namespace SqlServerTask
{
    /// <summary>
    /// Data access for download records. Failures are reported by returning false with the message
    /// put in ErrorMsg, not by throwing.
    /// </summary>
    public class Download : IDbopertion<Db_DownLoad, DataTable>, IDbopertion
    {
        #region IDbopertion<Db_DownLoad,DataTable> 成员

        /// <summary>
        /// NewPageIndex and PageSize go to the procedure unchanged; the rows of its first result
        /// table are returned.
        /// </summary>
        public System.Data.DataTable GetList(int NewPageIndex, int PageSize, out int Recordcount)
        {
            SqlParameter[] param = new SqlParameter[]
			{
				new SqlParameter("@NewPageIndex",NewPageIndex),
				new SqlParameter("@PageSize",PageSize),
				new SqlParameter("@RecordCount",SqlDbType.BigInt)
			};
            // Without the Output direction the procedure's count would not come back in
            // param[2].Value.
            param[2].Direction = ParameterDirection.Output;
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "Get_Downloadlist", "Download", param).Tables[0];

            // Read only after the procedure has run. A DBNull count gives empty text and int.Parse
            // throws; a BigInt count above int.MaxValue throws OverflowException.
            Recordcount = int.Parse(param[2].Value.ToString());
            return dt;
        }

        /// <summary>
        /// Success means only that no exception was thrown; the number of affected rows is not
        /// checked.
        /// </summary>
        public bool Add(Db_DownLoad obj)
        {

            // Add and Edit share P_Download, and @statevalue picks the action. @id is sent on add
            // as well.
            SqlParameter[] idp = new SqlParameter[]
            {
            new SqlParameter("@adownname",obj.aDownName),
           new SqlParameter("@afilesize",obj.aFileSize),
              new SqlParameter("@afilename",obj.aFileName),
             new SqlParameter("@afilepic",obj.aFilePic),
               new SqlParameter("@abigid",obj.aBigID),
              new SqlParameter("@asmallid",obj.aSmallID),
               new SqlParameter("@aurl1",obj.aUrl1),
              new SqlParameter("@aurl2",obj.aUrl2),
              new SqlParameter("@aurl3",obj.aUrl3),
              new SqlParameter("@acontent",obj. aContent),
              new SqlParameter("@awebtitle",obj. aWebTitle),
              new SqlParameter("@akeywords",obj. aKeywords),
              new SqlParameter("@adecontent",obj. aDecontent),
               new SqlParameter("@id",obj. ID), new SqlParameter("@statevalue", "add")
            };

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "P_Download", idp);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; callers must check the false result and read
                // ErrorMsg from the same object they passed in.
                obj.ErrorMsg = ex.Message;
                return false;
            }

            return true;
        }

        public bool Edit(Db_DownLoad obj)
        {
            // Same parameters as Add except @statevalue "edit"; obj.ID goes in as @id.
            SqlParameter[] idp = new SqlParameter[]
            {
            new SqlParameter("@adownname",obj.aDownName),
            new SqlParameter("@afilesize",obj.aFileSize),
              new SqlParameter("@afilename",obj.aFileName),
             new SqlParameter("@afilepic",obj.aFilePic),
               new SqlParameter("@abigid",obj.aBigID),
              new SqlParameter("@asmallid",obj.aSmallID),
               new SqlParameter("@aurl1",obj.aUrl1),
              new SqlParameter("@aurl2",obj.aUrl2),
              new SqlParameter("@aurl3",obj.aUrl3),
              new SqlParameter("@acontent",obj. aContent),
              new SqlParameter("@awebtitle",obj. aWebTitle),
              new SqlParameter("@akeywords",obj. aKeywords),
              new SqlParameter("@adecontent",obj. aDecontent),
               new SqlParameter("@id",obj. ID),new  SqlParameter("@statevalue","edit")
            };

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "P_Download", idp);
            }
            catch (Exception ex)
            {
                obj.ErrorMsg = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only obj.ID is read, and ErrorMsg is written on failure.
        /// </summary>
        public bool Del(Db_DownLoad obj)
        {
            // obj.ID is bound as @id, so it never becomes part of the SQL text.
            string sqlstr = "delete from db_download where id=@id";
            try
            {
                // No row count is checked, so deleting an id that does not exist still returns
                // true.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, sqlstr, new SqlParameter("@id", obj.ID));
            }
            catch (Exception ex)
            {
                obj.ErrorMsg = ex.Message;
                return false;
            }
            return true;
        }

        public System.Data.DataTable View( Db_DownLoad obj)
        {
           
            throw new Exception ("The method or operation is not implemented.");
        }

        public System.Data.DataTable Views(int Fid)
        {
            string sql = "select * from V_download where id=@id";
            // Returns every V_download column for that id. If nothing matches, the table is empty.
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString,CommandType.Text,sql,"downloadview", new SqlParameter("@id", Fid)).Tables[0];
            return dt;
        }

        public System.Data.DataTable GetResult()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}

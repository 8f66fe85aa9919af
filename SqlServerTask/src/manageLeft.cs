/*
 * Fetches the catalog rows for a given parent id from the spCatalogShow stored procedure and
 * returns the first result table, with no state kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
namespace SqlServerTask
{
    public class manageLeft
    {
        /// <summary>
        /// 根据父栏目，返回子栏目
        /// </summary>
        /// <param name="tPid">父id</param>
        /// <returns>字表单</returns>
        public DataTable getCatalogDt(int tPid)
        {
            SqlParameter[] param = {
									new SqlParameter("@pId",SqlDbType.Int),
									new SqlParameter("@topNum",SqlDbType.Int)
									};
            param[0].Value = tPid;
            // From this method @topNum is always sent as 0, and tPid travels as @pId.
            param[1].Value = 0;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spCatalogShow", "tb", param);
            return ds.Tables[0];
        }
    }
}

/*
 * Serves the admin left panel: getCatalogDt passes a parent id, table name and row limit to a
 * per-instance SqlServerTask.function object and returns its DataTable.
 */
using System.Data;
using Model;
using System.Data.SqlClient;

namespace Bll
{
    /// <summary>
    ///管理左侧业务类
    /// </summary>
    public class manageLeft
    {
        private SqlServerTask.function mng = new SqlServerTask.function();

        /// <summary>
        /// 得到分类切换DataTable
        /// </summary>
        public DataTable getCatalogDt(int tPid, string tbName, int topNum)
        {
            return mng.getCatalogDt(tPid,tbName,topNum);
        }
    }
}

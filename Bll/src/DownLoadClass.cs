/*
 * Static pass-through over one shared SqlServerTask.DownloadClass instance: each method hands its
 * arguments to the same-named method and returns that result unchanged, so callers never create an
 * object.
 */
using System.Data;
using Model;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;

namespace Bll
{
    /// <summary>
    /// DownloadClass 的摘要说明 
    /// </summary>
    public class DownLoadClass
    {
        /// <summary>
        /// Created once when the type is first used and shared by every caller and request, so any
        /// state that object keeps is shared as well.
        /// </summary>
        private static SqlServerTask.DownloadClass Uip = new SqlServerTask.DownloadClass();
        public static bool Add(Db_DownloadClass ClassAdd)
        {
            return Uip.Add(ClassAdd);
        }
        public static bool Edit(Db_DownloadClass ClassEdit)
        {
            return Uip.Edit(ClassEdit);
        }
        public static bool Del(Db_DownloadClass ClassDel)
        {
            return Uip.Del(ClassDel);
        }
        public static DataTable GetList(int Newpageindex, int pagesize, out int recordcount,int cid)
        {
           return Uip.GetList(Newpageindex, pagesize, out recordcount,cid);
        }
        public static DataTable GetBig(System.Web.UI.WebControls.DropDownList Drop)
        {
            return Uip.GetBig(Drop);
        }
        public static DataTable GetBig(System.Web.UI.WebControls.DropDownList Drop,int aCid)
        {
            return Uip.GetBig(Drop,aCid);
        }
    }
}

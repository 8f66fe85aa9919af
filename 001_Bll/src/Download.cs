using System.Data;
using Model;
using System.Data.SqlClient;
namespace Bll
{
    /// <summary>
    /// Download 的摘要说明
    /// </summary>
    public class Download
    {
        private static SqlServerTask.Download Uip = new SqlServerTask.Download();
        public static bool Add(Db_DownLoad AddFile)
        {
            return Uip.Add(AddFile);
        }
        public static bool Edit(Db_DownLoad EditFile)
        {
            return Uip.Edit(EditFile);
        }
        public static bool Del(Db_DownLoad DelFile)
        {
            return Uip.Del(DelFile);
        }
        public static DataTable View(int Fid)
        {
            return Uip.Views(Fid);
        }
        public static DataTable Datalist(int NewPageIndex, int PageSize, out int Recordcount)
        {
            return Uip.GetList(NewPageIndex, PageSize, out Recordcount);
        }
    }
}

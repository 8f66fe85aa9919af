using System.Data;
using Model;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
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
        /// <summary>
        /// Fills Drop with the categories under Cid (0: the big ones), text aclsname, value id.
        /// </summary>
        public static void BigClass(DropDownList Drop, int Cid)
        {
            Drop.DataSource = DownLoadClass.GetBig(Drop, Cid);
            Drop.DataTextField = "aclsname";
            Drop.DataValueField = "id";
            Drop.DataBind();
        }
        /// <summary>
        /// As above, with a first prompt item of value 0, and the item of value Selected chosen.
        /// </summary>
        public static void BigClass(DropDownList Drop, string Text, int Cid, string Selected)
        {
            BigClass(Drop, Cid);
            Drop.Items.Insert(0, new ListItem(Text, "0"));
            Drop.SelectedIndex = Drop.Items.IndexOf(Drop.Items.FindByValue(Selected));
        }
    }
}

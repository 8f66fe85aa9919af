/*
 * Comments business layer: every method forwards to a SqlServerTask.comment field and returns its
 * result. Delete, state change and XML reads take a tbName argument that is passed straight
 * through, so one class serves whatever table the caller names.
 */
using Model;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace Bll
{
    /// <summary>
    /// 评论业务类
    /// </summary>
    public class comment
    {
        /// <summary>
        /// No access modifier, so the field is private; each comment instance has its own data
        /// object.
        /// </summary>
        SqlServerTask.comment dal = new SqlServerTask.comment();
        public comment()
        {
        }

        /// <summary>
        /// 添加comment
        /// </summary>
        /// <param name="mdl">modal类</param>
        /// <returns>受影响行数</returns>
        public int add(Model.comment mdl)
        {
            return dal.add(mdl);
        }

        /// <summary>
        ///单个删除comment
        /// </summary>
        /// <param name="id">要删除的ID</param>
        /// <returns>受影响行数</returns>
        public int delOne(long id,string tbName)
        {
            return dal.delOne(id, tbName);
        }

        /// <summary>
        ///批量删除comment
        /// </summary>
        /// <param name="delStr">要删除的id列表</param>
        /// <returns>受影响行数</returns>
        public int DeleteMulti(string delStr, string tbName)
        {
            return dal.DeleteMulti(delStr, tbName);
        }

        /// <summary>
        /// 批量修改显示状态
        /// </summary>
        /// <param name="chgStr">修改数据列表</param>
        /// <param name="state">修改状态</param>
        public string chgState(string chgStr, bool state, string tbName)
        {
            return dal.chgState(chgStr, state, tbName);
        }

        /// <summary>
        /// 取XML链接
        /// </summary>
        /// <returns>XML链接</returns>
        public XmlReader getXmlList(long id, string tbName,int topNum)
        {
            // topNum goes through unchanged alongside the id and table name, and the reader comes
            // straight from the data object.
            return dal.getXmlList(id, tbName, topNum);
        }
    }
}

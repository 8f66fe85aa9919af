/*
 * Administrator operations forward to a per-instance SqlServerTask.admin object: add and Mod
 * return its string result, login and initPass its int, and delOne its result turned into a
 * string.
 */
using Model;
using System.Data.SqlClient;
namespace Bll
{
    /// <summary>
    /// 系统管理员业务类
    /// </summary>
    public class admin
    {
        private SqlServerTask.admin dal = new SqlServerTask.admin();

        /// <summary>
        /// 添加管理员
        /// </summary>
        /// <param name="mdl">modal类</param>
        /// <returns>返回受影响行数</returns>
        public string add(Model.admin mdl)
        {
            return dal.add(mdl);
        }

        /// <summary>
        /// 修改管理员
        /// </summary>
        /// <param name="mdl">modal类</param>
        /// <returns>返回受影响行数</returns>
        public string Mod(Model.admin mdl)
        {
            return dal.Mod(mdl);
        }

        /// <summary>
        /// 管理员登录
        /// </summary>
        /// <param name="adminName">管理员用户名</param>
        /// <param name="adminPass">管理员密码</param>
        public int login(string adminName, string adminPass)
        {
            // Name and password are passed on unchanged; what the returned int means is decided by
            // the called login.
            return dal.login(adminName, adminPass);
        }

        /// <summary>
        /// 删除管理员
        /// </summary>
        /// <param name="id">要删除的ID</param>
        /// <returns>返回受影响行数</returns>
        public string delOne(int id)
        {
            // ToString makes delOne return a string like add and Mod, whatever type the called
            // delOne returns.
            return dal.delOne(id).ToString();
        }

        /// <summary>
        /// 初始化管理员密码
        /// </summary>
        public int initPass(int id)
        {
            return dal.initPass(id);
        }

    }
}

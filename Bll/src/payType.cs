/*
 * Payment methods: every call forwards to a per-instance SqlServerTask.payType object. mng returns
 * the full list for management, getUse the enabled list for the front end, and getPayCode looks a
 * record up by a short code instead of by id.
 */
using System.Data;
using Model;
using System.Data.SqlClient;
namespace Bll
{
    /// <summary>
    /// 付款方式
    /// </summary>
    public class payType
    {
        private SqlServerTask.payType dal = new SqlServerTask.payType();

        /// <summary>
        /// 添加付款方式
        /// </summary>
        /// <param name="mdl">modal类</param>
        /// <returns>受影响行数</returns>
        public int add(Model.payType mdl)
        {
            return dal.add(mdl);
        }

        /// <summary>
        /// 取列表内容
        /// </summary>
        public DataSet mng()
        {
            return dal.mng();
        }

        /// <summary>
        /// 按ID取所有列
        /// </summary>
        public Model.payType getContent(int id)
        { 
            // Looks up by id, unlike getPayCode, which looks up by code.
            return dal.getContent(id);
        }
       
        /// <summary>
        ///前台取启用的付款方式
        /// </summary>
        public DataSet getUse()
        {
            return dal.getUse();
        }

        /// <summary>
        ///修改付款方式
        /// </summary>
        public string update(Model.payType mdl)
        {
            return dal.update(mdl);
        }
        
        /// <summary>
        ///修改是否启用
        /// </summary>
        public string useChg(string chgStr, bool state)
        {
            // useChg sends the id list and one bool to the data object's useChg and returns its
            // string.
            return dal.useChg(chgStr, state);
        }

        /// <summary>
        ///删除付款方式
        /// </summary>
        public string delOne(int id)
        {
            return dal.delOne(id);
        }

        /// <summary>
        ///按代码取数据
        /// </summary>
        public Model.payType getPayCode(short num)
        {
            // num is a short, so an int variable needs an explicit cast before calling.
            return dal.getPayCode(num);
        

        }

    }
}

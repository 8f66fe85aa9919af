/*
 * Member levels: add, list, update, delete and lookup forward to a SqlServerTask.memLevel object
 * created with the instance.
 */
using System.Data;
using Model;
using System.Data.SqlClient;

namespace Bll
{
    /// <summary>
	/// 会员等级业务类
	/// </summary>
	public class memLevel
	{
		private SqlServerTask.memLevel dal = new SqlServerTask.memLevel();

        /// <summary>
        /// 添加会员等级
        /// </summary>
		public int add(Model.memLevel mdl)
		{
			return dal.add(mdl);
		}
		
		/// <summary>
		/// 得到管理内容
		/// </summary>
        public DataSet mng()
		{
			// mng takes no filter and returns the DataSet as is.
			return dal.mng();
		}
		
		/// <summary>
		/// 修改会员等级
		/// </summary>
		public string update(Model.memLevel mdl)
		{
			// update and delOne return the data object's string result, while add returns an int.
			return dal.update(mdl);
		}
		
		/// <summary>
		///删除会员等级
		/// </summary>
		public string delOne(int id)
		{
			return dal.delOne(id);
		}
		
		/// <summary>
		///得到内容
		/// </summary>
        public Model.memLevel getContent(int id)
		{
			return dal.getContent(id);
		}

    }
}

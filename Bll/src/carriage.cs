/*
 * Shipping methods: each call forwards to a SqlServerTask.carriage object created with the
 * instance; add returns an int, mng a DataSet, getContent an entity, and update, delOne and
 * chgState a string.
 */
using System.Data;
using Model;
using System.Data.SqlClient;

namespace Bll
{
    /// <summary>
	/// 物流方式业务类
	/// </summary>
	public class carriage
	{
		private SqlServerTask.carriage dal = new SqlServerTask.carriage();

        /// <summary>
        /// 添加物流方式
        /// </summary>
		public int add(Model.carriage mdl)
		{
			return dal.add(mdl);
		}
		
		/// <summary>
		/// 得到管理内容
		/// </summary>
        public DataSet mng()
		{
			return dal.mng();
		}
		
		/// <summary>
		/// 修改物流方式
		/// </summary>
		public string update(Model.carriage mdl)
		{
			return dal.update(mdl);
		}
		
		/// <summary>
		///删除物流方式
		/// </summary>
		public string delOne(int id)
		{
			return dal.delOne(id);
		}
		
		/// <summary>
		///得到内容
		/// </summary>
        public Model.carriage getContent(int id)
		{
			return dal.getContent(id);
		}

        /// <summary>
		/// 批量修改物流方式状态
		/// </summary>
		public string chgState(string chgStr, bool state)
		{
			// chgStr carries the list of records and state the one flag sent with it.
			return dal.chgState(chgStr, state);
		}
    }
}

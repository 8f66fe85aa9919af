/*
 * Currency and exchange-rate records: methods forward to a per-instance SqlServerTask.exchangeRate
 * object, with getDefault and defaultSet reading and setting which currency is the default.
 */
using System.Data;
using Model;
using System.Data.SqlClient;

namespace Bll
{
    /// <summary>
	/// 货币汇率业务类
	/// </summary>
	public class exchangeRate
	{
		private SqlServerTask.exchangeRate dal = new SqlServerTask.exchangeRate();

        /// <summary>
        /// 添加货币类型
        /// </summary>
		public int add(Model.exchangeRate mdl)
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
		/// 修改货币类型
		/// </summary>
		public string update(Model.exchangeRate mdl)
		{
			return dal.update(mdl);
		}
		
		/// <summary>
		///删除货币类型
		/// </summary>
		public string delOne(int id)
		{
			return dal.delOne(id);
		}
		
		/// <summary>
		///得到内容
		/// </summary>
        public Model.exchangeRate getContent(int id)
		{
			return dal.getContent(id);
		}
		
		/// <summary>
		///得到默认货币
		/// </summary>
        public Model.exchangeRate getDefault()
		{
			// Takes no argument; the default is chosen entirely by the data object.
			return dal.getDefault();
		}
		
		/// <summary>
		/// 设置默认货币
		/// </summary>
		public string defaultSet(int id,bool state)
		{
			// Both the id and the bool go through unchanged; any effect on other records is left
			// to the called defaultSet.
			return dal.defaultSet(id,state);
		}

    }
}

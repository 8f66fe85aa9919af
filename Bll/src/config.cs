/*
 * Site configuration: update and getContent forward to a per-instance SqlServerTask.config object,
 * and the read returns a DataTable rather than an entity.
 */
using System.Data;
using Model;
using System.Data.SqlClient;
namespace Bll
{
	/// <summary>
	/// 配置业务类
	/// </summary>
	public class config
	{
		private SqlServerTask.config dal = new SqlServerTask.config();

		/// <summary>
		/// 修改配置
		/// </summary>
		/// <param name="mdl">modal类</param>
		public string update(Model.config mdl)
		{
			return dal.update(mdl);
		}
		
		/// <summary>
		/// 按id返回一条记录
		/// </summary> 
		/// <param name="id">记录Id(int型)</param>
		/// <returns>DataTable表</returns>
		public DataTable getContent(int id)
		{
			// Returns the data object's table as given, with no row checks here.
			return dal.getContent(id);
		}

	}
}

/*
 * Business layer for advertising links: each method forwards to a SqlServerTask.adLink object
 * created with the instance and returns its affected-row count, entity or XmlReader unchanged. No
 * argument checks happen here; ids and id lists reach the called methods as given.
 */
using Model;
using System.Data.SqlClient;
using System.Xml;
namespace Bll
{
    /// <summary>
	/// 广告链接业务类
	/// </summary>
	public class adLink
	{
		private SqlServerTask.adLink dal = new SqlServerTask.adLink();
		
		/// <summary>
		/// 添加广告栏
		/// </summary>
		/// <param name="mdl">modal类</param>
		/// <returns>受影响行数</returns>
		public int add(Model.adLink mdl)
		{
			return dal.add(mdl);
		}
		
		/// <summary>
		/// 通过id取一条链接
		/// </summary>
		/// <param name="id">要取的id</param>
		/// <returns>实体类</returns>
		public Model.adLink getContent(int id)
		{
			return dal.getContent(id);
		}
		
		/// <summary>
		/// 修改广告栏
		/// </summary>
		/// <param name="mdl">modal类</param>
		/// <returns>受影响行数</returns>
		public int mod(Model.adLink mdl)
		{
			return dal.mod(mdl);
		}
		
		/// <summary>
		///单个删除广告栏
		/// </summary>
		/// <param name="id">要删除的ID</param>
		/// <returns>受影响行数</returns>
		public int delOne(int id)
		{
			return dal.delOne(id);
		}
		
		/// <summary>
		///批量删除广告栏
		/// </summary>
		/// <param name="idStr">要删除的id列表</param>
		/// <returns>受影响行数</returns>
		public int delMul(string idStr)
		{
			// The public name delMul maps to DeleteMulti on the data object.
			return dal.DeleteMulti(idStr);
		}
		
		/// <summary>
		/// 批量修改显示状态
		/// </summary>
		/// <param name="chgStr">修改数据列表</param>
		/// <param name="state">修改状态</param>
		/// <returns>受影响行数</returns>
		public int chgState(string chgStr,bool state)
		{
			// One bool is passed along with the whole chgStr list.
			return dal.chgState(chgStr,state);
		}
		
		/// <summary>
		/// 取XML链接
		/// </summary>
		/// <returns>XML链接</returns>
		public XmlReader getXmlList(int pId)
		{
			return dal.getXmlList(pId);
		}

	}
}

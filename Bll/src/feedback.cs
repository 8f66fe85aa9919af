/*
 * Feedback messages: add, lookup, single and bulk delete, display-state change and two XML reads
 * all forward to a SqlServerTask.feedback object created with the instance. Record ids here are
 * long, while getXmlList takes an int pId.
 */
using Model;
using System.Data.SqlClient;
using System.Xml;
namespace Bll
{
    /// <summary>
	///feedback业务类
	/// </summary>
	public class feedback
	{
		private SqlServerTask.feedback dal = new SqlServerTask.feedback();
		
		/// <summary>
		/// 添加feedback
		/// </summary>
		/// <param name="mdl">modal类</param>
		/// <returns>受影响行数</returns>
		public int add(Model.feedback mdl)
		{
			return dal.add(mdl);
		}
		
		/// <summary>
		/// 通过id取一条链接
		/// </summary>
		/// <param name="id">要取的id</param>
		/// <returns>实体类</returns>
		public Model.feedback getContent(long id)
		{
			// Takes a long id, so an int argument widens implicitly.
			return dal.getContent(id);
		}
		
		/// <summary>
		///单个删除feedback
		/// </summary>
		/// <param name="id">要删除的ID</param>
		/// <returns>受影响行数</returns>
		public int delOne(long id)
		{
			return dal.delOne(id);
		}
		
		/// <summary>
		///批量删除feedback
		/// </summary>
		/// <param name="delStr">要删除的id列表</param>
		/// <returns>受影响行数</returns>
		public int DeleteMulti(string delStr)
		{
			// delStr is handed over as one string holding the ids.
			return dal.DeleteMulti(delStr);
		}
		
		/// <summary>
		/// 批量修改显示状态
		/// </summary>
		/// <param name="chgStr">修改数据列表</param>
		/// <param name="state">修改状态</param>
		/// <returns>受影响行数</returns>
		public int chgState(string chgStr,bool state)
		{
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
		
		/// <summary>
		/// 取filess详細內容
		/// </summary>
		public XmlReader getXmlDetail(long id)
		{
			// Returns the data object's XmlReader for one record, chosen by long id.
			return dal.getXmlDetail(id);
		}

	}
}

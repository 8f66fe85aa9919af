/*
 * News business layer: every method forwards to a SqlServerTask.news object created with the
 * instance. Single records are keyed by long id, and bulk operations take a string list of ids.
 * The three flag changes, for display, recommend and index, each pass that list with one bool.
 */
using Model;
using System.Data.SqlClient;
using System.Xml;
namespace Bll
{
    /// <summary>
	///news业务类
	/// </summary>
	public class news
	{
		private SqlServerTask.news dal = new SqlServerTask.news();
		
		/// <summary>
		/// 添加news
		/// </summary>
		/// <param name="mdl">modal类</param>
		/// <returns>受影响行数</returns>
		public int add(Model.news mdl)
		{
			return dal.add(mdl);
		}
		
		/// <summary>
		/// 通过id取一条链接
		/// </summary>
		/// <param name="id">要取的id</param>
		/// <returns>实体类</returns>
		public Model.news getContent(long id)
		{
			return dal.getContent(id);
		}
		
		/// <summary>
		/// 修改news
		/// </summary>
		/// <param name="mdl">modal类</param>
		/// <returns>受影响行数</returns>
		public int update(Model.news mdl)
		{
			return dal.update(mdl);
		}
		
		/// <summary>
		///单个删除news
		/// </summary>
		/// <param name="id">要删除的ID</param>
		/// <returns>受影响行数</returns>
		public int delOne(long id)
		{
			return dal.delOne(id);
		}
		
		/// <summary>
		///批量删除news
		/// </summary>
		/// <param name="idStr">要删除的id列表</param>
		/// <returns>受影响行数</returns>
		public int delMul(string idStr)
		{
			// delMul on this class calls DeleteMulti on the data object.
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
			return dal.chgState(chgStr,state);
		}
		
		/// <summary>
		/// 批量修改推荐状态
		/// </summary>
		/// <param name="chgStr">修改数据列表</param>
		/// <param name="state">修改状态</param>
		/// <returns>受影响行数</returns>
		public int chgRecommend(string chgStr,bool state)
		{
			return dal.chgRecommend(chgStr,state);
		}
		
		/// <summary>
		/// Same shape as chgState and chgRecommend, but forwards to chgIndex; chgStr and state go
		/// through unchanged.
		/// </summary>
		public int chgIndex(string chgStr, bool state)
		{
			return dal.chgIndex(chgStr, state);
		}
		
		/// <summary>
		/// 取XML链接
		/// </summary>
		/// <returns>XML链接</returns>
		public XmlReader getXmlList(int bigId,int midId)
		{
			// Both category ids are passed in order, bigId first and then midId.
			return dal.getXmlList(bigId,midId);
		}
		
		/// <summary>
		/// 取filess详細內容
		/// </summary>
		public XmlReader getXmlDetail(long id)
		{
			// getXmlDetail reads one record as XML by long id.
			return dal.getXmlDetail(id);
		}

	}
}

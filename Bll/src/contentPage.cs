/*
 * Single-page content: create, read, update, delete, listing and XML generation all go to a
 * SqlServerTask.contentPage object created with the instance. Reads come back as entities, a
 * DataSet or an XmlReader, while buildMenuXml and buildADXml return nothing, so they report no
 * result to the caller.
 */
using System.Data;
using Model;
using System.Data.SqlClient;
using System.Xml;
namespace Bll
{
    /// <summary>
	///contentPage业务类
	/// </summary>
	public class contentPage
	{
		private SqlServerTask.contentPage dal = new SqlServerTask.contentPage();

		/// <summary>
		/// 添加单页内容
		/// </summary>
		/// <param name="mdl">modal类</param>
		/// <returns>受影响行数</returns>
        public int add(Model.contentPage mdl)
		{
			return dal.add(mdl);
		}
		
		/// <summary>
		/// 通过id取一条链接
		/// </summary>
		/// <param name="id">要取的id</param>
		/// <returns>实体类</returns>
        public Model.contentPage getContent(int id)
		{
			// getContent and detail both take an id and return a Model.contentPage, but each calls
			// a different method on the data object.
			return dal.getContent(id);
		}

		/// <summary>
		/// 添加修改
		/// </summary>
		/// <param name="mdl">modal类</param>
		/// <returns>受影响行数</returns>
        public int update(Model.contentPage mdl)
		{
			return dal.update(mdl);
		}

        /// <summary>
        ///单个删除
        /// </summary>
		/// <param name="id">要删除的ID</param>
		/// <returns>受影响行数</returns>
		public int delOne(int id)
		{
			return dal.delOne(id);
		}
		
		/// <summary>
        ///批量删除
        /// </summary>
		/// <param name="idStr">要删除的id列表</param>
		public string delMul(string idStr)
		{
			// Unlike delOne, which returns an int, delMul returns the data object's string result.
			return dal.delMul(idStr);
		}
		
		/// <summary>
        /// 管理所有列表
		/// </summary>
		public DataSet manage(int pId)
		{
			// pId is passed unchanged to choose the list.
			return dal.manage(pId);
		}
		
		/// <summary>
        /// 单页详细
		/// </summary>
		public Model.contentPage detail(int id)
		{
			return dal.detail(id);
		}
		
		/// <summary>
        /// 取Html内容
		/// </summary>
		public XmlReader getXmlContent(int id)
		{
			return dal.getXmlContent(id);
		}
		
		/// <summary>
        /// 生成导航菜单XML
		/// </summary>
		public void buildMenuXml()
		{
			dal.buildMenuXml();
		}
		
		/// <summary>
        /// 生成广告Xml
		/// </summary>
		public void buildADXml()
		{
			dal.buildADXml();
		}
		

	}
}

using System.Data;
using Model;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace Bll
{
    /// <summary>
	/// 会员业务类
	/// </summary>
	public class memPerson
	{
		SqlServerTask.memPerson dal = new SqlServerTask.memPerson();
		public memPerson(){}

		/// <summary>
		/// 判断邮箱是否存在
		/// </summary>
		public bool exists(string email)
		{
			return dal.exists(email);
		}

		/// <summary>
		/// 添加memPerson
		/// </summary>
		/// <param name="mdl">modal类</param>
		public long add(Model.memPerson mdl)
		{
            
			return dal.add(mdl);
		}
		
		/// <summary>
		/// 登陆
		/// </summary>
        public long login(string account, string pwd)
		{
            return dal.login(account, pwd);
		}
		
		
		/// <summary>
		/// 判断会员是否登录
		/// </summary>
		/// <returns>true,false</returns>
		public bool chkLogin()
		{
            HttpCookie cookie = function.loginCookie("searchFrontier");
            if (cookie != null)
                return true;
            else
                return false;
		}
		
		/// <summary>
		/// 获取会员详细信息
		/// </summary>
        public Model.memPerson detail(long id)
		{
			return dal.detail(id);
		}
		
		/// <summary>
		/// 获取会员详细信息XML
		/// </summary>
		public XmlReader detailXml(long id)
		{
			return dal.detailXml(id);
		}

		/// <summary>
		/// 修改资料
		/// </summary>
        public long update(Model.memPerson mdl)
		{
			return dal.update(mdl);
		}
		
		/// <summary>
		/// 修改显示的货币
		/// </summary>
		public int updateCurrency(long id,int cId)
		{
			return dal.updateCurrency(id,cId);
		}
		
		/// <summary>
		///单个删除
		/// </summary>
		public int delOne(long id)
		{
			return dal.delOne(id);
		}
		
		/// <summary>
		///批量删除
		/// </summary>
		public int delMulti(string delStr)
		{
			return dal.delMulti(delStr);
		}
		
		/// <summary>
		/// 列表
		/// </summary>
        public DataSet list()
		{
			return dal.list();
		}
		
		/// <summary>
		/// 批量修改显示状态
		/// </summary>
		public int chgState(string chgStr,bool state)
		{
			return dal.chgState(chgStr,state);
		}
		
		
		/// <summary>
		/// 批量修改推荐状态
		/// </summary>
		public int chgRecommend(string chgStr,bool state)
		{
			return dal.chgRecommend(chgStr,state);
		}
		
		

	}
}

using System;
namespace Model{
/// <summary>
/// 评论 实体
/// </summary>
public class comment
{
		#region Model
		private long m_id;
		private string m_content;
		private string m_userName;
		private long m_objId;
		private string m_ip;
		private string m_star;
		private DateTime m_addTime;
		private string m_tbName;
		/// <summary>
		/// 编号
		/// </summary>
		public long id
		{
			set{ m_id=value;}
			get{return m_id;}
		}
		/// <summary>
		/// 评论内容
		/// </summary>
		public string content
		{
			set{ m_content=value;}
			get{return m_content;}
		}
		/// <summary>
		/// 用户
		/// </summary>
		public string userName
		{
			set{ m_userName=value;}
			get{return m_userName;}
		}
		/// <summary>
		/// 对像
		/// </summary>
		public long objId
		{
			set{ m_objId=value;}
			get{return m_objId;}
		}
		/// <summary>
		/// IP
		/// </summary>
		public string ip
		{
			set{ m_ip=value;}
			get{return m_ip;}
		}
		/// <summary>
		/// 评分
		/// </summary>
		public string star
		{
			set{ m_star=value;}
			get{return m_star;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime addTime
		{
			set{ m_addTime=value;}
			get{return m_addTime;}
		}
		/// <summary>
		/// 表名
		/// </summary>
		public string tbName
		{
			set{ m_tbName=value;}
			get{return m_tbName;}
		}
		#endregion Model
}
}

using System;
namespace Model{
/// <summary>
/// 广告连接 实体
/// </summary>
public class adLink
{
		#region Model
		private int m_id;
		private string m_type;
		private string m_text;
		private string m_link;
		private string m_filePth;
		private short m_width;
		private short m_height;
		private int m_pId;
		private int m_sort;
		private string m_remark;
		private DateTime m_addTime;
		private long m_clickNum;
		private bool m_state;
		/// <summary>
		/// ID
		/// </summary>
		public int id
		{
			set{ m_id=value;}
			get{return m_id;}
		}
		/// <summary>
		/// 类型
		/// </summary>
		public string type
		{
			set{ m_type=value;}
			get{return m_type;}
		}
		/// <summary>
		/// 标题
		/// </summary>
		public string text
		{
			set{ m_text=value;}
			get{return m_text;}
		}
		/// <summary>
		/// 连接地址
		/// </summary>
		public string link
		{
			set{ m_link=value;}
			get{return m_link;}
		}
		/// <summary>
		/// 路径
		/// </summary>
		public string filePth
		{
			set{ m_filePth=value;}
			get{return m_filePth;}
		}
		/// <summary>
		/// 宽度
		/// </summary>
		public short width
		{
			set{ m_width=value;}
			get{return m_width;}
		}
		/// <summary>
		/// 高度
		/// </summary>
		public short height
		{
			set{ m_height=value;}
			get{return m_height;}
		}
		/// <summary>
		/// pid
		/// </summary>
		public int pId
		{
			set{ m_pId=value;}
			get{return m_pId;}
		}
		/// <summary>
		/// 排序
		/// </summary>
		public int sort
		{
			set{ m_sort=value;}
			get{return m_sort;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string remark
		{
			set{ m_remark=value;}
			get{return m_remark;}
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
		/// 链接点击率
		/// </summary>
		public long clickNum
		{
			set{ m_clickNum=value;}
			get{return m_clickNum;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public bool state
		{
			set{ m_state=value;}
			get{return m_state;}
		}
		#endregion Model
}
}

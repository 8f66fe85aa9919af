namespace Model{
/// <summary>
/// 会员等级表 实体
/// </summary>
public class memLevel
{
		#region Model
		private int m_id;
		private string m_levelName;
		private short m_levelOrder;
		private decimal m_rate;
		private string m_remark;
		private short m_type;
		/// <summary>
		/// 自增ID
		/// </summary>
		public int id
		{
			set{ m_id=value;}
			get{return m_id;}
		}
		/// <summary>
		/// 等级名称
		/// </summary>
		public string levelName
		{
			set{ m_levelName=value;}
			get{return m_levelName;}
		}
		/// <summary>
		/// 排序
		/// </summary>
		public short levelOrder
		{
			set{ m_levelOrder=value;}
			get{return m_levelOrder;}
		}
		/// <summary>
		/// 折扣率
		/// </summary>
		public decimal rate
		{
			set{ m_rate=value;}
			get{return m_rate;}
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
		/// 类型
		/// </summary>
		public short type
		{
			set{ m_type=value;}
			get{return m_type;}
		}
		#endregion Model
}
}

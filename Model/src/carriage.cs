namespace Model{
/// <summary>
/// 物流配送 实体
/// </summary>
public class carriage
{
		#region Model
		private int m_id;
		private string m_area;
		private decimal m_money;
		private string m_remark;
		private bool m_isChk;
		/// <summary>
		/// ID
		/// </summary>
		public int id
		{
			set{ m_id=value;}
			get{return m_id;}
		}
		/// <summary>
		/// 地区
		/// </summary>
		public string area
		{
			set{ m_area=value;}
			get{return m_area;}
		}
		/// <summary>
		/// 收费
		/// </summary>
		public decimal money
		{
			set{ m_money=value;}
			get{return m_money;}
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
		/// 是否启用
		/// </summary>
		public bool isChk
		{
			set{ m_isChk=value;}
			get{return m_isChk;}
		}
		#endregion Model
}
}

namespace Model{
/// <summary>
/// 第三方支付配置 实体
/// </summary>
public class payType
{
		#region Model
		private int m_id;
		private string m_name;
		private string m_account;
		private string m_key;
		private decimal m_commission;
		private string m_code;
		private bool m_use;
		/// <summary>
		/// 自增ID
		/// </summary>
		public int id
		{
			set{ m_id=value;}
			get{return m_id;}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string name
		{
			set{ m_name=value;}
			get{return m_name;}
		}
		/// <summary>
		/// 商家账号
		/// </summary>
		public string account
		{
			set{ m_account=value;}
			get{return m_account;}
		}
		/// <summary>
		/// 密匙
		/// </summary>
		public string key
		{
			set{ m_key=value;}
			get{return m_key;}
		}
		/// <summary>
		/// 手续费
		/// </summary>
		public decimal commission
		{
			set{ m_commission=value;}
			get{return m_commission;}
		}
		/// <summary>
		/// 代码
		/// </summary>
		public string code
		{
			set{ m_code=value;}
			get{return m_code;}
		}
		/// <summary>
		/// 是否启用
		/// </summary>
		public bool use
		{
			set{ m_use=value;}
			get{return m_use;}
		}
		#endregion Model
}
}

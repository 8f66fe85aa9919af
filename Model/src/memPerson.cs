using System;
namespace Model{
/// <summary>
/// 个人会员表 实体
/// </summary>
public class memPerson
{
		#region Model
		private long m_id;
		private string m_email;
		private string m_userPass;
		private string m_nickName;
		private string m_sex;
		private short m_birthYear;
		private short m_birthMonth;
		private short m_birthDay;
		private string m_trueName;
		private string m_tel;
		private string m_mobil;
		private string m_fax;
		private string m_country;
		private string m_province;
		private string m_city;
		private string m_address;
		private string m_zipCode;
		private string m_company;
		private DateTime m_addTime;
		private bool m_isChk;
		private DateTime m_chkTime;
		private int m_orderNum;
		private int m_currency;
		private int m_memLevel;
		private DateTime m_startTime;
		private DateTime m_endTime;
		private bool m_isRecommend;
		private string m_power;
		private short m_memType;
		private short m_bkId;
		/// <summary>
		/// 自增ID
		/// </summary>
		public long id
		{
			set{ m_id=value;}
			get{return m_id;}
		}
		/// <summary>
		/// 邮箱
		/// </summary>
		public string email
		{
			set{ m_email=value;}
			get{return m_email;}
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string userPass
		{
			set{ m_userPass=value;}
			get{return m_userPass;}
		}
		/// <summary>
		/// 昵称
		/// </summary>
		public string nickName
		{
			set{ m_nickName=value;}
			get{return m_nickName;}
		}
		/// <summary>
		/// 性别
		/// </summary>
		public string sex
		{
			set{ m_sex=value;}
			get{return m_sex;}
		}
		/// <summary>
		/// 出生年
		/// </summary>
		public short birthYear
		{
			set{ m_birthYear=value;}
			get{return m_birthYear;}
		}
		/// <summary>
		/// 出生月
		/// </summary>
		public short birthMonth
		{
			set{ m_birthMonth=value;}
			get{return m_birthMonth;}
		}
		/// <summary>
		/// 出生日
		/// </summary>
		public short birthDay
		{
			set{ m_birthDay=value;}
			get{return m_birthDay;}
		}
		/// <summary>
		/// 姓名
		/// </summary>
		public string trueName
		{
			set{ m_trueName=value;}
			get{return m_trueName;}
		}
		/// <summary>
		/// 电话
		/// </summary>
		public string tel
		{
			set{ m_tel=value;}
			get{return m_tel;}
		}
		/// <summary>
		/// 手机
		/// </summary>
		public string mobil
		{
			set{ m_mobil=value;}
			get{return m_mobil;}
		}
		/// <summary>
		/// 传真
		/// </summary>
		public string fax
		{
			set{ m_fax=value;}
			get{return m_fax;}
		}
		/// <summary>
		/// 国家
		/// </summary>
		public string country
		{
			set{ m_country=value;}
			get{return m_country;}
		}
		/// <summary>
		/// 省份
		/// </summary>
		public string province
		{
			set{ m_province=value;}
			get{return m_province;}
		}
		/// <summary>
		/// 市
		/// </summary>
		public string city
		{
			set{ m_city=value;}
			get{return m_city;}
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string address
		{
			set{ m_address=value;}
			get{return m_address;}
		}
		/// <summary>
		/// 邮编
		/// </summary>
		public string zipCode
		{
			set{ m_zipCode=value;}
			get{return m_zipCode;}
		}
		/// <summary>
		/// 公司
		/// </summary>
		public string company
		{
			set{ m_company=value;}
			get{return m_company;}
		}
		/// <summary>
		/// 注册时间
		/// </summary>
		public DateTime addTime
		{
			set{ m_addTime=value;}
			get{return m_addTime;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public bool isChk
		{
			set{ m_isChk=value;}
			get{return m_isChk;}
		}
		/// <summary>
		/// 审核时间
		/// </summary>
		public DateTime chkTime
		{
			set{ m_chkTime=value;}
			get{return m_chkTime;}
		}
		/// <summary>
		/// 订单数
		/// </summary>
		public int orderNum
		{
			set{ m_orderNum=value;}
			get{return m_orderNum;}
		}
		/// <summary>
		/// 平台币
		/// </summary>
		public int currency
		{
			set{ m_currency=value;}
			get{return m_currency;}
		}
		/// <summary>
		/// 会员等级
		/// </summary>
		public int memLevel
		{
			set{ m_memLevel=value;}
			get{return m_memLevel;}
		}
		/// <summary>
		/// 有效期起始
		/// </summary>
		public DateTime startTime
		{
			set{ m_startTime=value;}
			get{return m_startTime;}
		}
		/// <summary>
		/// 有效期止
		/// </summary>
		public DateTime endTime
		{
			set{ m_endTime=value;}
			get{return m_endTime;}
		}
		/// <summary>
		/// 推荐会员
		/// </summary>
		public bool isRecommend
		{
			set{ m_isRecommend=value;}
			get{return m_isRecommend;}
		}
		/// <summary>
		/// 权限
		/// </summary>
		public string power
		{
			set{ m_power=value;}
			get{return m_power;}
		}
		/// <summary>
		/// 类型
		/// </summary>
		public short memType
		{
			set{ m_memType=value;}
			get{return m_memType;}
		}
		/// <summary>
		/// 角色
		/// </summary>
		public short bkId
		{
			set{ m_bkId=value;}
			get{return m_bkId;}
		}
		#endregion Model
}
}

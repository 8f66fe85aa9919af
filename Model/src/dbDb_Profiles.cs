/*
 * Holds one profile row made of a user name, application name, anonymous flag and two activity
 * dates, and each property just reads or writes its field.
 */
namespace Model{
	/// <summary>
	/// Profile row.
	/// </summary>
	public class dbDb_Profiles
	{
				private int _UniqueID;
		private string _aUserName;
		private string _aApplicationName;
		private bool _aIsAnonymous;
		/// <summary>
		/// Both dates are strings with no parsing here, so their format is whatever the writer
		/// stored, and they are null until set.
		/// </summary>
		private string _aLastActivityDate;
		private string _aLastUpdateDate;
		private string _errormsg;

		public int UniqueID
		{
			set{ _UniqueID=value;}
			get{return _UniqueID;}
		}

		public string aUserName
		{
			set{ _aUserName=value;}
			get{return _aUserName;}
		}
	
		
		public string aApplicationName
		{
			set{ _aApplicationName=value;}
			get{return _aApplicationName;}
		}
		
		
		public bool aIsAnonymous
		{
			set{ _aIsAnonymous=value;}
			get{return _aIsAnonymous;}
		}
		
		
		public string aLastActivityDate
		{
			set{ _aLastActivityDate=value;}
			get{return _aLastActivityDate;}
		}
		
		
		public string aLastUpdateDate
		{
			set{ _aLastUpdateDate=value;}
			get{return _aLastUpdateDate;}
		}
		
		
		public string ErrorMsg
		{
			set{ _errormsg=value;}
			get{return _errormsg;}
		}
	}
}

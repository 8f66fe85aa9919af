namespace Model{
	 /// <summary>
	 /// Download entry. aFileSize, aIdate and aUpdate are strings, so they sort as text: "9 MB"
	 /// sorts after "10 MB", and dates must be parsed before any arithmetic.
	 /// </summary>
	 public class Db_DownLoad
  {
	 		private int _ID;
		private string _aDownName;
		private string _aFileSize;
		private string _aFileName;
		private string _aFilePic;
		private int _aBigID;
		private int _aSmallID;
		private int _aHotDegree;
		private string _aContact;
		private string _aDeveloper;
		private string _aContent;
		private string _aIdate;
		private string _aUpdate;
		/// <summary>
		/// aDownNum is an int. In unchecked code, incrementing past 2,147,483,647 wraps to a
		/// negative count.
		/// </summary>
		private int _aDownNum;
		/// <summary>
		/// aState is an int rather than a bool, so it can hold more than two states. It reads 0
		/// when unset.
		/// </summary>
		private int _aState;
		private string _aWebTitle;
		private string _aKeywords;
		private string _aDecontent;
		private string _errormsg;
		/// <summary>
		/// aUrl1 to aUrl3 are three fixed slots, and an unset one is null.
		/// </summary>
		private string _aUrl1;
		private string _aUrl2;
        private string _aUrl3;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		
		
		public string aDownName
		{
			set{ _aDownName=value;}
			get{return _aDownName;}
		}
		
		
		public string aFileSize
		{
			set{ _aFileSize=value;}
			get{return _aFileSize;}
		}
		
		
		public string aFileName
		{
			set{ _aFileName=value;}
			get{return _aFileName;}
		}
		
		
		public string aFilePic
		{
			set{ _aFilePic=value;}
			get{return _aFilePic;}
		}
		
		
		public int aBigID
		{
			set{ _aBigID=value;}
			get{return _aBigID;}
		}
		
		
		public int aSmallID
		{
			set{ _aSmallID=value;}
			get{return _aSmallID;}
		}
		
		
		public int aHotDegree
		{
			set{ _aHotDegree=value;}
			get{return _aHotDegree;}
		}
		
		
		public string aContact
		{
			set{ _aContact=value;}
			get{return _aContact;}
		}
		
		
		public string aDeveloper
		{
			set{ _aDeveloper=value;}
			get{return _aDeveloper;}
		}
		
		
		public string aContent
		{
			set{ _aContent=value;}
			get{return _aContent;}
		}
		
		
		public string aIdate
		{
			set{ _aIdate=value;}
			get{return _aIdate;}
		}
		
		
		public string aUpdate
		{
			set{ _aUpdate=value;}
			get{return _aUpdate;}
		}
		
		
		public int aDownNum
		{
			set{ _aDownNum=value;}
			get{return _aDownNum;}
		}
		
		
		public int aState
		{
			set{ _aState=value;}
			get{return _aState;}
		}
		
		
		public string aWebTitle
		{
			set{ _aWebTitle=value;}
			get{return _aWebTitle;}
		}
		
		
		public string aKeywords
		{
			set{ _aKeywords=value;}
			get{return _aKeywords;}
		}
		
		
		public string aDecontent
		{
			set{ _aDecontent=value;}
			get{return _aDecontent;}
		}
		
		
		public string ErrorMsg
		{
			set{ _errormsg=value;}
			get{return _errormsg;}
		}
		
		
		public string aUrl1
		{
			set{ _aUrl1=value;}
			get{return _aUrl1;}
		}
		
		
		public string aUrl2
		{
			set{ _aUrl2=value;}
			get{return _aUrl2;}
		}

        public string aUrl3
        {
            set { _aUrl3 = value; }
            get { return _aUrl3; }
        }

  }
}

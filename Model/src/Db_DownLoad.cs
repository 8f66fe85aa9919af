/*
 * Holds one download item as a mutable bag of values, where each public property reads and writes
 * its own private field with no checks, conversion or side effects, so whatever a caller stores
 * comes back unchanged. Until they are set, string members are null and int members are 0.
 */
namespace Model{
	 /// <summary>
	 /// Download entry.
	 /// </summary>
	 public class Db_DownLoad
  {
	 		/// <summary>
	 		/// Each backing field pairs with exactly one property below, so adding a column means
	 		/// adding both a field here and a matching property.
	 		/// </summary>
	 		private int _ID;
		private string _aDownName;
		/// <summary>
		/// The file size is kept as text, so no unit or numeric format is enforced, and any sum or
		/// comparison needs parsing by the caller.
		/// </summary>
		private string _aFileSize;
		private string _aFileName;
		private string _aFilePic;
		private int _aBigID;
		private int _aSmallID;
		private int _aHotDegree;
		private string _aContact;
		private string _aDeveloper;
		private string _aContent;
		/// <summary>
		/// Both dates are plain strings that nothing here parses or validates, so sorting them as
		/// text only matches time order if every writer uses one sortable format.
		/// </summary>
		private string _aIdate;
		private string _aUpdate;
		private int _aDownNum;
		private int _aState;
		private string _aWebTitle;
		private string _aKeywords;
		private string _aDecontent;
		private string _errormsg;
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
		
		
		/// <summary>
		/// ErrorMsg is a free text slot on the same object as the data; nothing in this class sets
		/// it, so it stays null until a caller writes it.
		/// </summary>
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

/*
 * Holds one member's account, contact, address, review and membership data as flat fields behind
 * one-line properties that store and return values unchanged. No property checks ranges, formats
 * or required values, so every rule about the data lives in the code that fills or reads the
 * object.
 */
namespace Model {
  /// <summary>
  /// Member record with string dates and int fields, unlike memPerson.
  /// </summary>
  public class web_memPerson {

    private int _id;
    private string _email;
    /// <summary>
    /// userPass holds whatever string is assigned, and this class does not transform it.
    /// </summary>
    private string _userPass;
    private string _nickName;
    private string _sex;
    /// <summary>
    /// The birth date is split into three ints with no range check, so a member whose fields are
    /// never set reads as year 0, month 0, day 0, which is not a valid date.
    /// </summary>
    private int _birthYear;
    private int _birthMonth;
    private int _birthDay;
    private string _trueName;
    private string _tel;
    private string _mobil;
    private string _fax;
    private string _country;
    private string _province;
    private string _city;
    private string _address;
    private string _zipCode;
    private string _company;
    /// <summary>
    /// addTime, chkTime, startTime and endTime are strings, so comparing them as times requires
    /// parsing by the caller.
    /// </summary>
    private string _addTime;
    /// <summary>
    /// isChk defaults to false, and nothing here keeps it in step with chkTime.
    /// </summary>
    private bool _isChk;
    private string _chkTime;
    private int _orderNum;
    private string _startTime;
    private string _endTime;
    private bool _isRecommend;
    private string _power;
    private int _memType;

    /// <summary>
    /// ErrorMsg is a free text slot carried with the member data and stays null until assigned.
    /// </summary>
    private string _errormsg;

    public int id { get { return _id; } set { _id = value; } }
    public string email { get { return _email; } set { _email = value; } }
    public string userPass { get { return _userPass; } set { _userPass = value; } }
    public string nickName { get { return _nickName; } set { _nickName = value; } }
    public string sex { get { return _sex; } set { _sex = value; } }
    public int birthYear { get { return _birthYear; } set { _birthYear = value; } }
    public int birthMonth { get { return _birthMonth; } set { _birthMonth = value; } }
    public int birthDay { get { return _birthDay; } set { _birthDay = value; } }
    public string trueName { get { return _trueName; } set { _trueName = value; } }
    public string tel { get { return _tel; } set { _tel = value; } }
    public string mobil { get { return _mobil; } set { _mobil = value; } }
    public string fax { get { return _fax; } set { _fax = value; } }
    public string country { get { return _country; } set { _country = value; } }
    public string province { get { return _province; } set { _province = value; } }
    public string city { get { return _city; } set { _city = value; } }
    public string address { get { return _address; } set { _address = value; } }
    public string zipCode { get { return _zipCode; } set { _zipCode = value; } }
    public string company { get { return _company; } set { _company = value; } }
    public string addTime { get { return _addTime; } set { _addTime = value; } }
    public bool isChk { get { return _isChk; } set { _isChk = value; } }
    public string chkTime { get { return _chkTime; } set { _chkTime = value; } }
    public int orderNum { get { return _orderNum; } set { _orderNum = value; } }
    public string startTime { get { return _startTime; } set { _startTime = value; } }
    public string endTime { get { return _endTime; } set { _endTime = value; } }
    public bool isRecommend { get { return _isRecommend; } set { _isRecommend = value; } }
    public string power { get { return _power; } set { _power = value; } }

    public int memType { get { return _memType; } set { _memType = value; } }
    public string ErrorMsg { get { return _errormsg; } set { _errormsg = value; } }
  }
}

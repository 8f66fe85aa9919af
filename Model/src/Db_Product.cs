/*
 * Holds one product as a flat record: identifiers, name, two prices, images, a three-level
 * category reference, ten generic attribute strings with an attribute-group id, descriptive text,
 * three keywords, counters and display flags, page title and meta tags, plus error and state text.
 * Every property is a direct get/set over its private field with no validation, defaults or
 * derived values. Any consistency between fields is left to the code that fills it.
 */
namespace Model
{
/// <summary>
///产品类
/// </summary>
   public class Db_Product
    {
       #region 变量

       /// <summary>
       /// The int ID is the product key; order records carry int product ids as well (aProID,
       /// aProductID).
       /// </summary>
       private int _ID;
       /// <summary>
       /// aPNo is a separate string article number, so it can hold values an int ID cannot, such as
       /// leading zeros.
       /// </summary>
       private string _aPNo;
       private string _aPName;
       /// <summary>
       /// Sale price and market price are independent decimals; nothing here requires aPrice to be
       /// at or below aWPrice.
       /// </summary>
       private decimal _aPrice;
       private decimal _aWPrice;
       private string _aTyp;
       
       /// <summary>
       /// Image fields hold strings for a full and a small image; nothing here checks that either
       /// points to an existing file.
       /// </summary>
       private string _aPImage;
       private string _aPImageS;
       /// <summary>
       /// Big, middle and small category ids are three independent ints; no check ties a middle
       /// category to its big one, and unset levels read 0.
       /// </summary>
       private int _aPBig;
       private int _aPMid;
       private int _aPSid;
       /// <summary>
       /// Ten fixed attribute slots instead of a collection: a product with more than ten
       /// attributes has no place for the extras, and unused slots stay null.
       /// </summary>
       private string _aProAtt1;
       private string _aProAtt2;
       private string _aProAtt3;
       private string _aProAtt4;
       private string _aProAtt5;
       private string _aProAtt6;
       private string _aProAtt7;
       private string _aProAtt8;
       private string _aProAtt9;
       private string _aProAtt10;
       /// <summary>
       /// aProAttID is an int kept alongside the ten attribute strings; this class holds no mapping
       /// between it and the slots.
       /// </summary>
       private int _aProAttID;
       private string _aPContent;
       private string _aProVideo;
       private string _aProTxt;
       /// <summary>
       /// Three fixed keyword slots, distinct from the single aKeywords meta string further down.
       /// </summary>
       private string _aProKeyword1;
       private string _aProKeyword2;
       private string _aProKeyword3;
       /// <summary>
       /// Click count is a plain int set by callers; no increment method exists here, so counting
       /// means reading, adding one and writing back.
       /// </summary>
       private int _aPClickCount;
       /// <summary>
       /// Added date is stored as a string, so ordering or comparing dates depends on the format
       /// the caller uses.
       /// </summary>
       private string _aPDate;
       /// <summary>
       /// New, recommended and home-page flags are ints rather than bools, so values other than 0
       /// and 1 are accepted and an unset flag reads 0.
       /// </summary>
       private int _aProisNew;
       private int _aProisTj;
       private int _aProisIndex;
       /// <summary>
       /// Error text and the state value travel with the product data in the same object and are
       /// written by whatever code fills it.
       /// </summary>
       private string _errormsg;
       private string _aProinstr;
       private string _astatvalue;
       /// <summary>
       /// Title, meta keywords and meta description are held as raw strings; no HTML encoding or
       /// length trimming happens here.
       /// </summary>
       private string _aTitle;
       private string _aKeywords;
       private string _adescription;
       #endregion 变量

       #region 属性

       /// <summary>
       ///产品编号
       /// </summary>
       public int ID
       {
           get { return _ID; }
           set { _ID = value; }
       }

       /// <summary>
       ///货号
       /// </summary>
       public string aPNo
       {
           get { return _aPNo; }
           set { _aPNo = value; }
       }

       /// <summary>
       ///产品名称
       /// </summary>
       public string aPName
       {
           get { return _aPName; }
           set { _aPName = value; }
       }

       /// <summary>
       ///销售价格
       /// </summary>
       public decimal aPrice
       {
           get { return _aPrice; }
           set { _aPrice = value; }
       }

       /// <summary>
       ///市场价格
       /// </summary>
       public decimal aWPrice
       {
           get { return _aWPrice; }
           set { _aWPrice = value; }
       }

       /// <summary>
       ///可销售型号
       /// </summary>
       public string aTyp
       {
           get { return _aTyp; }
           set { _aTyp = value; }
       }


       /// <summary>
       ///图象
       /// </summary>
       public string aPImage
       {
           get { return _aPImage; }
           set { _aPImage = value; }
       }

       /// <summary>
       ///图象小
       /// </summary>
       public string aPImageS
       {
           get { return _aPImageS; }
           set { _aPImageS = value; }
       }

       /// <summary>
       ///大类
       /// </summary>
       public int aPBig
       {
           get { return _aPBig; }
           set { _aPBig = value; }
       }

       /// <summary>
       ///中类
       /// </summary>
       public int aPMid
       {
           get { return _aPMid; }
           set { _aPMid = value; }
       }

       /// <summary>
       ///小类
       /// </summary>
       public int aPSid
       {
           get { return _aPSid; }
           set { _aPSid = value; }
       }

       /// <summary>
       ///属性1
       /// </summary>
       public string aProAtt1
       {
           get { return _aProAtt1; }
           set { _aProAtt1 = value; }
       }

       /// <summary>
       ///属性2
       /// </summary>
       public string aProAtt2
       {
           get { return _aProAtt2; }
           set { _aProAtt2 = value; }
       }

       /// <summary>
       ///属性3
       /// </summary>
       public string aProAtt3
       {
           get { return _aProAtt3; }
           set { _aProAtt3 = value; }
       }

       /// <summary>
       ///属性4
       /// </summary>
       public string aProAtt4
       {
           get { return _aProAtt4; }
           set { _aProAtt4 = value; }
       }

       /// <summary>
       ///属性5
       /// </summary>
       public string aProAtt5
       {
           get { return _aProAtt5; }
           set { _aProAtt5 = value; }
       }

       /// <summary>
       ///属性6
       /// </summary>
       public string aProAtt6
       {
           get { return _aProAtt6; }
           set { _aProAtt6 = value; }
       }

       /// <summary>
       ///属性7
       /// </summary>
       public string aProAtt7
       {
           get { return _aProAtt7; }
           set { _aProAtt7 = value; }
       }

       /// <summary>
       ///属性8
       /// </summary>
       public string aProAtt8
       {
           get { return _aProAtt8; }
           set { _aProAtt8 = value; }
       }

       /// <summary>
       ///属性9
       /// </summary>
       public string aProAtt9
       {
           get { return _aProAtt9; }
           set { _aProAtt9 = value; }
       }

       /// <summary>
       ///属性10
       /// </summary>
       public string aProAtt10
       {
           get { return _aProAtt10; }
           set { _aProAtt10 = value; }
       }

       /// <summary>
       ///属性类
       /// </summary>
       public int aProAttID
       {
           get { return _aProAttID; }
           set { _aProAttID = value; }
       }

       /// <summary>
       ///详细介绍
       /// </summary>
       public string aPContent
       {
           // aPContent, aProVideo and aProTxt accept strings of any length, including null and
           // empty, without checks.
           get { return _aPContent; }
           set { _aPContent = value; }
       }

       /// <summary>
       ///视频
       /// </summary>
       public string aProVideo
       {
           get { return _aProVideo; }
           set { _aProVideo = value; }
       }

       /// <summary>
       ///原创文章
       /// </summary>
       public string aProTxt
       {
           get { return _aProTxt; }
           set { _aProTxt = value; }
       }

       /// <summary>
       ///关键词1
       /// </summary>
       public string aProKeyword1
       {
           get { return _aProKeyword1; }
           set { _aProKeyword1 = value; }
       }

       /// <summary>
       ///关键词2
       /// </summary>
       public string aProKeyword2
       {
           get { return _aProKeyword2; }
           set { _aProKeyword2 = value; }
       }

       /// <summary>
       ///关键词3
       /// </summary>
       public string aProKeyword3
       {
           get { return _aProKeyword3; }
           set { _aProKeyword3 = value; }
       }

       /// <summary>
       ///点击数
       /// </summary>
       public int aPClickCount
       {
           get { return _aPClickCount; }
           set { _aPClickCount = value; }
       }

       /// <summary>
       ///添加日期
       /// </summary>
       public string aPDate
       {
           get { return _aPDate; }
           set { _aPDate = value; }
       }

       /// <summary>
       ///是否是新产品
       /// </summary>
       public int aProisNew
       {
           get { return _aProisNew; }
           set { _aProisNew = value; }
       }

       /// <summary>
       ///是否推荐
       /// </summary>
       public int aProisTj
       {
           get { return _aProisTj; }
           set { _aProisTj = value; }
       }

       /// <summary>
       ///是否是首页显示
       /// </summary>
       public int aProisIndex
       {
           get { return _aProisIndex; }
           set { _aProisIndex = value; }
       }

       /// <summary>
       ///异常处理
       /// </summary>
       public string ErrorMsg
       {
           get { return _errormsg; }
           set { _errormsg = value; }
       }

       /// <summary>
       ///说明
       /// </summary>
       public string aProinstr
       {
           // aProinstr is a further free-text field, separate from aPContent and aTitle.
           get { return _aProinstr; }
           set { _aProinstr = value; }
       }

       /// <summary>
       ///返回值
       /// </summary>
       public string astatvalue
       {
           get { return _astatvalue; }
           set { _astatvalue = value; }
       }

       /// <summary>
       ///网页标题
       /// </summary>
       public string aTitle
       {
           get { return _aTitle; }
           set { _aTitle = value; }
       }

       /// <summary>
       ///Meta   Keywords
       /// </summary>
       public string aKeywords
       {
           get { return _aKeywords; }
           set { _aKeywords = value; }
       }

       /// <summary>
       ///Meta   Description  
       /// </summary>
       public string adescription
       {
           get { return _adescription; }
           set { _adescription = value; }
       }
       #endregion 属性
    }
}

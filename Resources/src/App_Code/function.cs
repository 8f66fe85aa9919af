/*
 * Gives pages shared helpers. The constructor copies nine values out of ASP.NET application state
 * into its properties. boolToString turns a bool into one of two resource strings, memPersonOf
 * builds a member from a posted form, and commentAdd saves a visitor comment and answers with an
 * alert. The static fields read paths, allowed file types and other values from appSettings during
 * type initialisation.
 */
using System.Configuration;
using System.Web;

public class function
{
    private string _titleBegin;
    private string _titleEnd;
    private string _titleDefault;
    private string _keyDefault;
    private string _desDefault;
    private string _psW;
    private string _psH;
    private string _pbW;
    private string _pbH;

    public string titleBegin
    {
        get { return _titleBegin; }
        set { _titleBegin = value; }
    }
    public string titleEnd
    {
        get { return _titleEnd; }
        set { _titleEnd = value; }
    }
    public string titleDefault
    {
        get { return _titleDefault; }
        set { _titleDefault = value; }
    }
    public string keyDefault
    {
        get { return _keyDefault; }
        set { _keyDefault = value; }
    }
    public string desDefault
    {
        get { return _desDefault; }
        set { _desDefault = value; }
    }
    public string psW
    {
        get { return _psW; }
        set { _psW = value; }
    }
    public string psH
    {
        get { return _psH; }
        set { _psH = value; }
    }
    public string pbW
    {
        get { return _pbW; }
        set { _pbW = value; }
    }
    public string pbH
    {
        get { return _pbH; }
        set { _pbH = value; }
    }

    /// <summary>
    /// If HttpContext.Current is null or any of the nine application values is missing, ToString
    /// throws. The catch then resets all nine, so values read before the failure are discarded too:
    /// the strings become empty and the four size values become "0".
    /// </summary>
    public function()
    {
        try
        {
            _titleBegin = HttpContext.Current.Application["titleBegin"].ToString();
            _titleEnd = HttpContext.Current.Application["titleEnd"].ToString();
            _titleDefault = HttpContext.Current.Application["titleDefault"].ToString();
            _keyDefault = HttpContext.Current.Application["keyDefault"].ToString();
            _desDefault = HttpContext.Current.Application["desDefault"].ToString();
            _psW = HttpContext.Current.Application["psW"].ToString();
            _psH = HttpContext.Current.Application["psH"].ToString();
            _pbW = HttpContext.Current.Application["pbW"].ToString();
            _pbH = HttpContext.Current.Application["pbH"].ToString();
        }
        catch
        {
            _titleBegin = "";
            _titleEnd = "";
            _titleDefault = "";
            _keyDefault = "";
            _desDefault = "";
            _psW = "0";
            _psH = "0";
            _pbW = "0";
            _pbH = "0";
        }
    }

    public string boolToString(bool value)
    {
        if (value) return Resources.webSet.boolTrue;
        else return Resources.webSet.boolFalse;
    }

    // The member's fields of the front registration and profile forms (xsl/memPerson.xsl memForm).
    public static Model.memPerson memPersonOf(System.Collections.Specialized.NameValueCollection form)
    {
        Model.memPerson model = new Model.memPerson();
        model.nickName = form["nickName"];
        model.trueName = form["trueName"];
        // short.Parse throws on a missing, empty or non-numeric field or a value outside -32768 to
        // 32767, and nothing here catches it. There is no range check, so birthMonth "13" parses
        // but "" does not.
        model.birthYear = short.Parse(form["birthYear"]);
        model.birthMonth = short.Parse(form["birthMonth"]);
        model.birthDay = short.Parse(form["birthDay"]);
        model.sex = form["sex"];
        model.company = form["company"];
        model.zipCode = form["zipCode"];
        model.city = form["city"];
        model.address = form["address"];
        model.province = form["province"];
        model.country = form["country"];
        model.tel = form["tel"];
        model.fax = form["fax"];
        // mobil is always empty and memType is always 1, whatever the form holds.
        model.mobil = "";
        model.memType = 1;
        return model;
    }

    // A visitor's comment posted under a news item or a product (tbName web_commentNews or web_commentProduct).
    public static void commentAdd(long objId, string tbName)
    {
        HttpRequest request = HttpContext.Current.Request;
        Model.comment cmt = new Model.comment();
        cmt.content = request.Form["content"];
        cmt.userName = request.Form["userName"];
        cmt.objId = objId;
        // ip comes from the request's UserHostAddress and addTime from the server's local clock,
        // not from the form.
        cmt.ip = request.UserHostAddress;
        cmt.addTime = System.DateTime.Now;
        cmt.tbName = tbName;
        // A result above 0 shows comment_add_Ok with the current RawUrl. A result of 0 or less
        // shows comment_add_Err through alertMsgBack.
        if (new Bll.comment().add(cmt) > 0)
            new Bll.function().alertMsg(Resources.front.comment_add_Ok, request.RawUrl);
        else
            new Bll.function().alertMsgBack(Resources.front.comment_add_Err);
    }

    /// <summary>
    /// These initializers run during type initialisation. If a key is missing, ToString throws
    /// there, and the error surfaces as a TypeInitializationException on the first use of the
    /// class, constructor included.
    /// </summary>
    public static string cookieName = ConfigurationManager.AppSettings["cookieName"].ToString();
    public static string proSmlPicPath = ConfigurationManager.AppSettings["smlPicPath"].ToString();
    public static string proBigPicPath = ConfigurationManager.AppSettings["bigPicPath"].ToString();
    /// <summary>
    /// proVideoPath reads the key "vidioPath" and vedioAllow reads "allowVedio", so the config keys
    /// must be spelled exactly that way.
    /// </summary>
    public static string proVideoPath = ConfigurationManager.AppSettings["vidioPath"].ToString();
    public static string proTxtPath = ConfigurationManager.AppSettings["txtPath"].ToString();
    public static string newsPicPath = ConfigurationManager.AppSettings["imgPath"].ToString();
    public static string catPicPath = ConfigurationManager.AppSettings["catPicPath"].ToString();
    public static string picAllow = ConfigurationManager.AppSettings["allowPic"].ToString();
    public static string vedioAllow = ConfigurationManager.AppSettings["allowVedio"].ToString();
    public static string txtAllow = ConfigurationManager.AppSettings["allowTxt"].ToString();
    public static string noImg = ConfigurationManager.AppSettings["imgNo"].ToString();
    public static string rFmt = ConfigurationManager.AppSettings["rewriteFmt"].ToString();
}

/*
 * Fills XSLT argument lists with the values the page templates share: site titles and image sizes,
 * localized labels for member forms, paging, feedback and comments, login state, and the visitor's
 * chosen currency. Each method adds to the list it is given and returns that same list, so a page
 * calls several of them on one XsltArgumentList before the transform. The registration and
 * profile-edit methods build on the common member-form labels and add their own password messages.
 * XsltArgumentList.AddParam throws ArgumentException when a name is already present in the same
 * namespace, so groups that a page combines must not share parameter names.
 */
using System.Configuration;
using System.Web;
using System.Xml.Xsl;
using SqlServerTask;

public class xslParam
{
    public xslParam()
    {

    }

    /// <summary>
    /// designBy is looked up through the "dns" app setting; if that setting is missing, AppSettings
    /// returns null and ToString throws. All parameters use the empty namespace, as do the other
    /// methods here.
    /// </summary>
    public XsltArgumentList xslPrm_public(XsltArgumentList xslArg)
    {
        Bll.function bllFunc = new Bll.function();
        string designBy = bllFunc.getDesignXml(ConfigurationManager.AppSettings["dns"].ToString());
        xslArg.AddParam("lang", "", SqlHelper.lang);
        xslArg.AddParam("designBy", "", designBy);
        function func = new function();
        xslArg.AddParam("titleBegin", "", func.titleBegin);
        xslArg.AddParam("titleEnd", "", func.titleEnd);
        xslArg.AddParam("titleD", "", func.titleDefault);
        xslArg.AddParam("keyD", "", func.keyDefault);
        xslArg.AddParam("desD", "", func.desDefault);
        xslArg.AddParam("psW", "", func.psW);
        xslArg.AddParam("psH", "", func.psH);
        xslArg.AddParam("pbW", "", func.pbW);
        xslArg.AddParam("pbH", "", func.pbH);
        xslArg.AddParam("rewriteFmt", "", function.rFmt);
        return xslArg;
    }

    /// <summary>
    /// Labels shared by the registration and edit forms; xslPrmMemP_reg and xslPrmMemP_Mod both
    /// start by calling this. The values come from the generated resource class, so they follow the
    /// current UI culture.
    /// </summary>
    public XsltArgumentList xslPrmMemP_public(XsltArgumentList xslArg)
    {
        xslArg.AddParam("showDetail", "", Resources.front.memP_showDetail);
        xslArg.AddParam("baseArea", "", Resources.front.memP_area_basic);
        xslArg.AddParam("email", "", Resources.front.memP_input_email);
        xslArg.AddParam("emailAlt", "", Resources.front.memP_input_emailAlert);
        xslArg.AddParam("pwd", "", Resources.front.memP_input_pass);
        xslArg.AddParam("repwd", "", Resources.front.memP_input_rePass);
        xslArg.AddParam("nick", "", Resources.front.memP_input_nick);
        xslArg.AddParam("nickAlt", "", Resources.front.memP_input_nickAlert);
        xslArg.AddParam("trueName", "", Resources.front.memP_input_trueName);
        xslArg.AddParam("birth", "", Resources.front.memP_input_birth);
        xslArg.AddParam("birthYear", "", Resources.front.memP_input_birth_year);
        xslArg.AddParam("birthMonth", "", Resources.front.memP_input_birth_month);
        xslArg.AddParam("birthDay", "", Resources.front.memP_input_birth_day);
        xslArg.AddParam("sex", "", Resources.front.memP_input_sex);
        xslArg.AddParam("sexMan", "", Resources.front.memP_input_sex_man);
        xslArg.AddParam("sexWoman", "", Resources.front.memP_input_sex_woman);
        xslArg.AddParam("comArea", "", Resources.front.memP_area_company);
        xslArg.AddParam("comName", "", Resources.front.memP_input_company);
        xslArg.AddParam("contactArea", "", Resources.front.memP_area_contact);
        xslArg.AddParam("zipCode", "", Resources.front.memP_input_zipcode);
        xslArg.AddParam("address", "", Resources.front.memP_input_address);
        xslArg.AddParam("city", "", Resources.front.memP_input_city);
        xslArg.AddParam("province", "", Resources.front.memP_input_province);
        xslArg.AddParam("country", "", Resources.front.memP_input_country);
        xslArg.AddParam("tel", "", Resources.front.memP_input_tel);
        xslArg.AddParam("telAlt", "", Resources.front.memP_input_telAlert);
        xslArg.AddParam("fax", "", Resources.front.memP_input_fax);
        return xslArg;
    }

    /// <summary>
    /// Differs from xslPrmMemP_Mod only in which resource strings supply pwdAlt and repwdAlt. This
    /// lets one set of parameter names serve both form templates.
    /// </summary>
    public XsltArgumentList xslPrmMemP_reg(XsltArgumentList xslArg)
    {
        xslPrmMemP_public(xslArg);
        xslArg.AddParam("pwdAlt", "", Resources.front.memP_input_passAlert);
        xslArg.AddParam("repwdAlt", "", Resources.front.memP_input_rePassAlert);
        xslArg.AddParam("btnOk", "", Resources.front.btnSubmit);
        return xslArg;
    }

    public XsltArgumentList xslPrmMemP_Mod(XsltArgumentList xslArg)
    {
        xslPrmMemP_public(xslArg);
        xslArg.AddParam("pwdAlt", "", Resources.front.memP_input_passModAlert);
        xslArg.AddParam("repwdAlt", "", Resources.front.memP_input_rePassModAlert);
        xslArg.AddParam("btnOk", "", Resources.front.btnSubmit);
        return xslArg;
    }

    /// <summary>
    /// logState comes from the member business layer's login check. The remembered account and
    /// currency are read from the cookie that loginCookie returns, which may be null.
    /// </summary>
    public XsltArgumentList xslPrmMemP_login(XsltArgumentList xslArg)
    {
        Bll.memPerson bll = new Bll.memPerson();
        xslArg.AddParam("logState", "", bll.chkLogin());
        xslArg.AddParam("loginTitle", "", Resources.front.memP_loginTitle);
        xslArg.AddParam("accountTxt", "", Resources.front.memP_account);
        xslArg.AddParam("pwdTxt", "", Resources.front.memP_pwd);
        HttpCookie cookies = Bll.function.loginCookie(function.cookieName);
        string account = "";
        // With no cookie, or a cookie without an account, the defaults stay as an empty account
        // and "0". A cookie that has an account but no currencyId keeps "0" through the ??
        // fallback. A currencyId without an account is ignored here.
        string currencyId = "0";
        if (cookies != null && cookies["account"] != null)
        {
            account = cookies["account"];
            currencyId = cookies["currencyId"] ?? currencyId;
        }
        xslArg.AddParam("account", "", account);
        xslArg.AddParam("btn_login", "", Resources.front.memP_btn_login);
        xslArg.AddParam("btn_reg", "", Resources.front.memP_btn_reg);
        xslArg.AddParam("welcome", "", Resources.front.memP_welcome);
        xslArg.AddParam("modPass", "", Resources.front.memP_modPass);
        xslArg.AddParam("cart", "", Resources.front.memP_cart);
        xslArg.AddParam("orderList", "", Resources.front.memP_orderList);
        xslArg.AddParam("logout", "", Resources.front.memP_logout);
        xslArg.AddParam("currencyTxt", "", Resources.front.currencyTxt);
        xslArg.AddParam("myCurrency", "", currencyId);
        xslArg.AddParam("btnSet", "", Resources.front.btnSet);
        return xslArg;
    }

    /// <summary>
    /// Paging labels; these names do not overlap with xslPrm_public, so a page can add both groups
    /// to one list.
    /// </summary>
    public XsltArgumentList xslPage(XsltArgumentList xslArg)
    {
        xslArg.AddParam("page_First", "", Resources.front.page_First);
        xslArg.AddParam("page_Last", "", Resources.front.page_Last);
        xslArg.AddParam("page_prev", "", Resources.front.page_prev);
        xslArg.AddParam("page_next", "", Resources.front.page_next);
        xslArg.AddParam("pageAll", "", Resources.front.pageAll);
        xslArg.AddParam("recordAll", "", Resources.front.recordAll);
        xslArg.AddParam("allText", "", Resources.front.allText);
        return xslArg;
    }

    public XsltArgumentList xslFeedback(XsltArgumentList xslArg)
    {
        xslArg.AddParam("input_title", "", Resources.front.feedBk_input_title);
        xslArg.AddParam("input_content", "", Resources.front.feedBk_input_content);
        xslArg.AddParam("input_userName", "", Resources.front.feedBk_input_userName);
        xslArg.AddParam("input_tel", "", Resources.front.feedBk_input_tel);
        xslArg.AddParam("input_email", "", Resources.front.feedBk_input_email);
        xslArg.AddParam("input_addTime", "", Resources.front.feedBk_input_addTime);
        xslArg.AddParam("input_ip", "", Resources.front.feedBk_input_ip);
        xslArg.AddParam("input_btn", "", Resources.front.feedBk_input_btn);
        xslArg.AddParam("input_reset", "", Resources.front.feedBk_input_reset);
        return xslArg;
    }

    /// <summary>
    /// xslFeedback uses the same names input_content, input_userName, input_addTime, input_ip,
    /// input_btn and input_reset. Only one of these two methods can be applied to a given list.
    /// </summary>
    public XsltArgumentList xslComment(XsltArgumentList xslArg)
    {
        xslArg.AddParam("input_content", "", Resources.front.comment_input_content);
        xslArg.AddParam("input_userName", "", Resources.front.comment_input_userName);
        xslArg.AddParam("input_addTime", "", Resources.front.comment_input_addTime);
        xslArg.AddParam("input_ip", "", Resources.front.comment_input_ip);
        xslArg.AddParam("input_btn", "", Resources.front.comment_input_btn);
        xslArg.AddParam("input_reset", "", Resources.front.comment_input_reset);
        return xslArg;
    }

    /// <summary>
    /// Starts from the default exchange-rate row and replaces rate, sign and currency with the row
    /// chosen by the cookie's currencyId. Unlike xslPrmMemP_login, this reads the request cookie
    /// directly rather than through loginCookie.
    /// </summary>
    public XsltArgumentList xslExchangeRate(XsltArgumentList xslArg)
    {
        Bll.exchangeRate bll = new Bll.exchangeRate();
        Model.exchangeRate defaultRate = bll.getDefault();
        HttpCookie cookies = HttpContext.Current.Request.Cookies[function.cookieName];
        decimal rate = defaultRate.rate;
        string sign = defaultRate.sign;
        string currency = defaultRate.currency;
        if (cookies != null && cookies["currencyId"] != null)
        {
            // int.Parse throws FormatException if the cookie value is not a whole number.
            int currencyId = int.Parse(cookies["currencyId"]);
            Model.exchangeRate myRate = bll.getContent(currencyId);
            rate = myRate.rate;
            sign = myRate.sign;
            currency = myRate.currency;
        }
        xslArg.AddParam("currencyMy", "", currency);
        // rate is passed as a decimal rather than as a string.
        xslArg.AddParam("rateMy", "", rate);
        xslArg.AddParam("signMy", "", sign);
        return xslArg;
    }
}

/*
 * Admin form that creates a person member. Birth-date lists are filled on first load. The button
 * handler copies every field into a Model.memPerson, stores the password as an MD5 hash, saves
 * through Bll.memPerson.add and reports the outcome by alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_memPerson_add : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngMemPerson.aspxAddTitle;

        // Added on every request, postbacks included, so the email box calls the client function
        // checkAccount when it loses focus.
        txtEmail.Attributes.Add("onBlur", "checkAccount()");

        if (!IsPostBack)
        {
            // Filled only on first load so the chosen date survives the postback; years run from a
            // hundred years back to the current year, and the last argument is 0 where the edit
            // page passes stored values.
            fun.bindNumber(ddlYear, Resources.mngMemPerson.input_birth_year, fun.thisYear - 100, fun.thisYear, 1, 0);
            fun.bindNumber(ddlMonth, Resources.mngMemPerson.input_birth_month, 1, 12, 1, 0);
            fun.bindNumber(ddlDay, Resources.mngMemPerson.input_birth_day, 1, 31, 1, 0);
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Bll.memPerson bll = new Bll.memPerson();
        Model.memPerson model = new Model.memPerson();
        model.email = txtEmail.Text;
        model.userPass = FormsAuthentication.HashPasswordForStoringInConfigFile(txtPass.Text, "MD5");
        model.nickName = txtNick.Text;
        model.trueName = txtTrueName.Text;
        model.birthYear = short.Parse(ddlYear.SelectedValue);
        model.birthMonth = short.Parse(ddlMonth.SelectedValue);
        model.birthDay = short.Parse(ddlDay.SelectedValue);
        model.sex = rdoSex.SelectedValue;
        model.company = txtCompany.Text;
        model.zipCode = txtZipcode.Text;
        model.city = txtCity.Text;
        model.address = txtAddress.Text;
        model.province = txtProvince.Text;
        model.country = txtCountry.Text;
        model.tel = txtTel.Text;
        model.fax = txtFax.Text;
        model.mobil = "";
        model.memType = 1;

        // Any result of 1 or more counts as success and reopens a blank add form; otherwise the
        // alert sends the browser back.
        long addid = bll.add(model);
        if (addid >= 1)
            fun.alertMsg(Resources.mngMemPerson.Add_OK, "add.aspx");
        else
            fun.alertMsgBack(Resources.mngMemPerson.Add_Err);
    }
}

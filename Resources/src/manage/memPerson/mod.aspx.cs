/*
 * Admin edit form for one person member, keyed by the id query value. The first load reads the
 * record with Bll.memPerson.detail and fills the form. The button rebuilds a whole Model.memPerson
 * from the form and saves it with update. Both steps read the id from the query string, so it has
 * to stay in the URL across the postback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_memPerson_mod : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.memPerson bll = new Bll.memPerson();

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngMemPerson.aspxModTitle;

        txtEmail.Attributes.Add("onBlur", "checkAccount()");

        if (!IsPostBack)
        {
            long id = 0;
            // A non-numeric id throws; a missing, zero or negative id falls through to the
            // bad-parameter alert.
            if (Request.QueryString["id"] != null) id = long.Parse(Request.QueryString["id"]);

            if (id > 0)
            {
                Model.memPerson model = bll.detail(id);
                // The lists are built only here, after the record is read, so the stored birth
                // values can be passed as the last argument.
                fun.bindNumber(ddlYear, Resources.mngMemPerson.input_birth_year, fun.thisYear - 100, fun.thisYear, 1, model.birthYear);
                fun.bindNumber(ddlMonth, Resources.mngMemPerson.input_birth_month, 1, 12, 1, model.birthMonth);
                fun.bindNumber(ddlDay, Resources.mngMemPerson.input_birth_day, 1, 31, 1, model.birthDay);

                txtEmail.Text = model.email;
                txtNick.Text = model.nickName;
                txtTrueName.Text = model.trueName;
                // The first sex option is selected only when the stored value equals the
                // input_sex_man resource text; any other value leaves the list's own default
                // selection.
                if (model.sex == Resources.mngMemPerson.input_sex_man) rdoSex.SelectedIndex = 0;
                txtCompany.Text = model.company;
                txtZipcode.Text = model.zipCode;
                txtCity.Text = model.city;
                txtAddress.Text = model.address;
                txtProvince.Text = model.province;
                txtCountry.Text = model.country;
                txtTel.Text = model.tel;
                txtFax.Text = model.fax;
            }
            else fun.alertMsgBack(Resources.mngMemPerson.badParam);
        }

    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        long id = 0;
        if (Request.QueryString["id"] != null) id = long.Parse(Request.QueryString["id"]);

        if (id > 0)
        {
            Model.memPerson model = new Model.memPerson();
            model.id = id;

            model.email = txtEmail.Text;
            model.userPass = "";
            // Left empty when the password box is blank, otherwise the MD5 hash of the new text;
            // the stored password is never put into the form.
            if (txtPass.Text != "") model.userPass = FormsAuthentication.HashPasswordForStoringInConfigFile(txtPass.Text, "MD5");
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
            // mobil and memType are overwritten with empty text and 1 on every save.
            model.mobil = "";
            model.memType = 1;

            long addid = bll.update(model);
            if (addid >= 1)
                fun.alertMsg(Resources.mngMemPerson.update_OK, "mng.aspx");
            else
                fun.alertMsgBack(Resources.mngMemPerson.update_Err);
        }
        else
            fun.alertMsgBack(Resources.mngMemPerson.badParam);
    }
}

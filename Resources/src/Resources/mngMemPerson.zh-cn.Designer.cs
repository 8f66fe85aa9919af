namespace Resources {
    using System.Reflection;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class mngMemPerson {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal mngMemPerson() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.mngMemPerson", typeof(mngMemPerson).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Add_Err {
            get {
                return ResourceManager.GetString("Add_Err", resourceCulture);
            }
        }
        
        public static string Add_OK {
            get {
                return ResourceManager.GetString("Add_OK", resourceCulture);
            }
        }
        
        public static string add_title {
            get {
                return ResourceManager.GetString("add_title", resourceCulture);
            }
        }
        
        public static string area_basic {
            get {
                return ResourceManager.GetString("area_basic", resourceCulture);
            }
        }
        
        public static string area_company {
            get {
                return ResourceManager.GetString("area_company", resourceCulture);
            }
        }
        
        public static string area_contact {
            get {
                return ResourceManager.GetString("area_contact", resourceCulture);
            }
        }
        
        public static string aspxAddTitle {
            get {
                return ResourceManager.GetString("aspxAddTitle", resourceCulture);
            }
        }
        
        public static string aspxMngTitle {
            get {
                return ResourceManager.GetString("aspxMngTitle", resourceCulture);
            }
        }
        
        public static string aspxModTitle {
            get {
                return ResourceManager.GetString("aspxModTitle", resourceCulture);
            }
        }
        
        public static string badParam {
            get {
                return ResourceManager.GetString("badParam", resourceCulture);
            }
        }
        
        public static string btnSubmit {
            get {
                return ResourceManager.GetString("btnSubmit", resourceCulture);
            }
        }
        
        public static string currencySet_err {
            get {
                return ResourceManager.GetString("currencySet_err", resourceCulture);
            }
        }
        
        public static string currencySet_ok {
            get {
                return ResourceManager.GetString("currencySet_ok", resourceCulture);
            }
        }
        
        public static string delete_Err {
            get {
                return ResourceManager.GetString("delete_Err", resourceCulture);
            }
        }
        
        public static string delete_OK {
            get {
                return ResourceManager.GetString("delete_OK", resourceCulture);
            }
        }
        
        public static string input_address {
            get {
                return ResourceManager.GetString("input_address", resourceCulture);
            }
        }
        
        public static string input_addressAlert {
            get {
                return ResourceManager.GetString("input_addressAlert", resourceCulture);
            }
        }
        
        public static string input_birth {
            get {
                return ResourceManager.GetString("input_birth", resourceCulture);
            }
        }
        
        public static string input_birth_day {
            get {
                return ResourceManager.GetString("input_birth_day", resourceCulture);
            }
        }
        
        public static string input_birth_month {
            get {
                return ResourceManager.GetString("input_birth_month", resourceCulture);
            }
        }
        
        public static string input_birth_year {
            get {
                return ResourceManager.GetString("input_birth_year", resourceCulture);
            }
        }
        
        public static string input_city {
            get {
                return ResourceManager.GetString("input_city", resourceCulture);
            }
        }
        
        public static string input_cityAlert {
            get {
                return ResourceManager.GetString("input_cityAlert", resourceCulture);
            }
        }
        
        public static string input_company {
            get {
                return ResourceManager.GetString("input_company", resourceCulture);
            }
        }
        
        public static string input_companyAlert {
            get {
                return ResourceManager.GetString("input_companyAlert", resourceCulture);
            }
        }
        
        public static string input_country {
            get {
                return ResourceManager.GetString("input_country", resourceCulture);
            }
        }
        
        public static string input_countryAlert {
            get {
                return ResourceManager.GetString("input_countryAlert", resourceCulture);
            }
        }
        
        public static string input_email {
            get {
                return ResourceManager.GetString("input_email", resourceCulture);
            }
        }
        
        public static string input_email_exist {
            get {
                return ResourceManager.GetString("input_email_exist", resourceCulture);
            }
        }
        
        public static string input_email_noExist {
            get {
                return ResourceManager.GetString("input_email_noExist", resourceCulture);
            }
        }
        
        public static string input_emailAlert {
            get {
                return ResourceManager.GetString("input_emailAlert", resourceCulture);
            }
        }
        
        public static string input_fax {
            get {
                return ResourceManager.GetString("input_fax", resourceCulture);
            }
        }
        
        public static string input_faxAlert {
            get {
                return ResourceManager.GetString("input_faxAlert", resourceCulture);
            }
        }
        
        public static string input_must {
            get {
                return ResourceManager.GetString("input_must", resourceCulture);
            }
        }
        
        public static string input_nick {
            get {
                return ResourceManager.GetString("input_nick", resourceCulture);
            }
        }
        
        public static string input_nickAlert {
            get {
                return ResourceManager.GetString("input_nickAlert", resourceCulture);
            }
        }
        
        public static string input_pass {
            get {
                return ResourceManager.GetString("input_pass", resourceCulture);
            }
        }
        
        public static string input_passAlert {
            get {
                return ResourceManager.GetString("input_passAlert", resourceCulture);
            }
        }
        
        public static string input_passModAlert {
            get {
                return ResourceManager.GetString("input_passModAlert", resourceCulture);
            }
        }
        
        public static string input_province {
            get {
                return ResourceManager.GetString("input_province", resourceCulture);
            }
        }
        
        public static string input_provinceAlert {
            get {
                return ResourceManager.GetString("input_provinceAlert", resourceCulture);
            }
        }
        
        public static string input_rePass {
            get {
                return ResourceManager.GetString("input_rePass", resourceCulture);
            }
        }
        
        public static string input_rePassAlert {
            get {
                return ResourceManager.GetString("input_rePassAlert", resourceCulture);
            }
        }
        
        public static string input_rePassModAlert {
            get {
                return ResourceManager.GetString("input_rePassModAlert", resourceCulture);
            }
        }
        
        public static string input_sex {
            get {
                return ResourceManager.GetString("input_sex", resourceCulture);
            }
        }
        
        public static string input_sex_man {
            get {
                return ResourceManager.GetString("input_sex_man", resourceCulture);
            }
        }
        
        public static string input_sex_woman {
            get {
                return ResourceManager.GetString("input_sex_woman", resourceCulture);
            }
        }
        
        public static string input_tel {
            get {
                return ResourceManager.GetString("input_tel", resourceCulture);
            }
        }
        
        public static string input_telAlert {
            get {
                return ResourceManager.GetString("input_telAlert", resourceCulture);
            }
        }
        
        public static string input_trueName {
            get {
                return ResourceManager.GetString("input_trueName", resourceCulture);
            }
        }
        
        public static string input_zipcode {
            get {
                return ResourceManager.GetString("input_zipcode", resourceCulture);
            }
        }
        
        public static string input_zipcodeAlert {
            get {
                return ResourceManager.GetString("input_zipcodeAlert", resourceCulture);
            }
        }
        
        public static string mng_button_del {
            get {
                return ResourceManager.GetString("mng_button_del", resourceCulture);
            }
        }
        
        public static string mng_button_delTip {
            get {
                return ResourceManager.GetString("mng_button_delTip", resourceCulture);
            }
        }
        
        public static string mng_button_index {
            get {
                return ResourceManager.GetString("mng_button_index", resourceCulture);
            }
        }
        
        public static string mng_button_indexStop {
            get {
                return ResourceManager.GetString("mng_button_indexStop", resourceCulture);
            }
        }
        
        public static string mng_button_recommend {
            get {
                return ResourceManager.GetString("mng_button_recommend", resourceCulture);
            }
        }
        
        public static string mng_button_recommendStop {
            get {
                return ResourceManager.GetString("mng_button_recommendStop", resourceCulture);
            }
        }
        
        public static string mng_button_state {
            get {
                return ResourceManager.GetString("mng_button_state", resourceCulture);
            }
        }
        
        public static string mng_button_stateStop {
            get {
                return ResourceManager.GetString("mng_button_stateStop", resourceCulture);
            }
        }
        
        public static string mng_chgState_Err {
            get {
                return ResourceManager.GetString("mng_chgState_Err", resourceCulture);
            }
        }
        
        public static string mng_chgState_Ok {
            get {
                return ResourceManager.GetString("mng_chgState_Ok", resourceCulture);
            }
        }
        
        public static string mng_datalist_addTime {
            get {
                return ResourceManager.GetString("mng_datalist_addTime", resourceCulture);
            }
        }
        
        public static string mng_datalist_del {
            get {
                return ResourceManager.GetString("mng_datalist_del", resourceCulture);
            }
        }
        
        public static string mng_datalist_email {
            get {
                return ResourceManager.GetString("mng_datalist_email", resourceCulture);
            }
        }
        
        public static string mng_datalist_endTime {
            get {
                return ResourceManager.GetString("mng_datalist_endTime", resourceCulture);
            }
        }
        
        public static string mng_datalist_isChk {
            get {
                return ResourceManager.GetString("mng_datalist_isChk", resourceCulture);
            }
        }
        
        public static string mng_datalist_isRecommend {
            get {
                return ResourceManager.GetString("mng_datalist_isRecommend", resourceCulture);
            }
        }
        
        public static string mng_datalist_memLevel {
            get {
                return ResourceManager.GetString("mng_datalist_memLevel", resourceCulture);
            }
        }
        
        public static string mng_datalist_mod {
            get {
                return ResourceManager.GetString("mng_datalist_mod", resourceCulture);
            }
        }
        
        public static string mng_datalist_nickName {
            get {
                return ResourceManager.GetString("mng_datalist_nickName", resourceCulture);
            }
        }
        
        public static string mng_datalist_sex {
            get {
                return ResourceManager.GetString("mng_datalist_sex", resourceCulture);
            }
        }
        
        public static string mng_datalist_startTime {
            get {
                return ResourceManager.GetString("mng_datalist_startTime", resourceCulture);
            }
        }
        
        public static string mng_datalist_trueName {
            get {
                return ResourceManager.GetString("mng_datalist_trueName", resourceCulture);
            }
        }
        
        public static string mng_title {
            get {
                return ResourceManager.GetString("mng_title", resourceCulture);
            }
        }
        
        public static string mod_hasPic {
            get {
                return ResourceManager.GetString("mod_hasPic", resourceCulture);
            }
        }
        
        public static string mod_noPic {
            get {
                return ResourceManager.GetString("mod_noPic", resourceCulture);
            }
        }
        
        public static string mod_title {
            get {
                return ResourceManager.GetString("mod_title", resourceCulture);
            }
        }
        
        public static string showDetail {
            get {
                return ResourceManager.GetString("showDetail", resourceCulture);
            }
        }
        
        public static string update_Err {
            get {
                return ResourceManager.GetString("update_Err", resourceCulture);
            }
        }
        
        public static string update_OK {
            get {
                return ResourceManager.GetString("update_OK", resourceCulture);
            }
        }
    }
}

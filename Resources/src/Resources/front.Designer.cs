namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class front {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal front() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.front", typeof(front).Assembly);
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
        
        public static string allText {
            get {
                return ResourceManager.GetString("allText", resourceCulture);
            }
        }
        
        public static string author {
            get {
                return ResourceManager.GetString("author", resourceCulture);
            }
        }
        
        public static string backTxt {
            get {
                return ResourceManager.GetString("backTxt", resourceCulture);
            }
        }
        
        public static string bnt_return {
            get {
                return ResourceManager.GetString("bnt_return", resourceCulture);
            }
        }
        
        public static string btnSet {
            get {
                return ResourceManager.GetString("btnSet", resourceCulture);
            }
        }
        
        public static string btnSubmit {
            get {
                return ResourceManager.GetString("btnSubmit", resourceCulture);
            }
        }
        
        public static string Cart_Clear {
            get {
                return ResourceManager.GetString("Cart_Clear", resourceCulture);
            }
        }
        
        public static string Cart_continue {
            get {
                return ResourceManager.GetString("Cart_continue", resourceCulture);
            }
        }
        
        public static string Cart_Editnum {
            get {
                return ResourceManager.GetString("Cart_Editnum", resourceCulture);
            }
        }
        
        public static string Cart_go {
            get {
                return ResourceManager.GetString("Cart_go", resourceCulture);
            }
        }
        
        public static string cartGoBtn {
            get {
                return ResourceManager.GetString("cartGoBtn", resourceCulture);
            }
        }
        
        public static string cartTitle {
            get {
                return ResourceManager.GetString("cartTitle", resourceCulture);
            }
        }
        
        public static string CheckOut_address {
            get {
                return ResourceManager.GetString("CheckOut_address", resourceCulture);
            }
        }
        
        public static string CheckOut_area {
            get {
                return ResourceManager.GetString("CheckOut_area", resourceCulture);
            }
        }
        
        public static string CheckOut_city {
            get {
                return ResourceManager.GetString("CheckOut_city", resourceCulture);
            }
        }
        
        public static string CheckOut_email {
            get {
                return ResourceManager.GetString("CheckOut_email", resourceCulture);
            }
        }
        
        public static string CheckOut_mobile {
            get {
                return ResourceManager.GetString("CheckOut_mobile", resourceCulture);
            }
        }
        
        public static string CheckOut_name {
            get {
                return ResourceManager.GetString("CheckOut_name", resourceCulture);
            }
        }
        
        public static string CheckOut_orderid {
            get {
                return ResourceManager.GetString("CheckOut_orderid", resourceCulture);
            }
        }
        
        public static string checkOut_orderState {
            get {
                return ResourceManager.GetString("checkOut_orderState", resourceCulture);
            }
        }
        
        public static string CheckOut_pay {
            get {
                return ResourceManager.GetString("CheckOut_pay", resourceCulture);
            }
        }
        
        public static string CheckOut_post {
            get {
                return ResourceManager.GetString("CheckOut_post", resourceCulture);
            }
        }
        
        public static string CheckOut_step1 {
            get {
                return ResourceManager.GetString("CheckOut_step1", resourceCulture);
            }
        }
        
        public static string CheckOut_step2 {
            get {
                return ResourceManager.GetString("CheckOut_step2", resourceCulture);
            }
        }
        
        public static string CheckOut_Success {
            get {
                return ResourceManager.GetString("CheckOut_Success", resourceCulture);
            }
        }
        
        public static string CheckOut_tel {
            get {
                return ResourceManager.GetString("CheckOut_tel", resourceCulture);
            }
        }
        
        public static string checkOutCenter {
            get {
                return ResourceManager.GetString("checkOutCenter", resourceCulture);
            }
        }
        
        public static string comment_add_Err {
            get {
                return ResourceManager.GetString("comment_add_Err", resourceCulture);
            }
        }
        
        public static string comment_add_Ok {
            get {
                return ResourceManager.GetString("comment_add_Ok", resourceCulture);
            }
        }
        
        public static string comment_input_addTime {
            get {
                return ResourceManager.GetString("comment_input_addTime", resourceCulture);
            }
        }
        
        public static string comment_input_btn {
            get {
                return ResourceManager.GetString("comment_input_btn", resourceCulture);
            }
        }
        
        public static string comment_input_content {
            get {
                return ResourceManager.GetString("comment_input_content", resourceCulture);
            }
        }
        
        public static string comment_input_ip {
            get {
                return ResourceManager.GetString("comment_input_ip", resourceCulture);
            }
        }
        
        public static string comment_input_reset {
            get {
                return ResourceManager.GetString("comment_input_reset", resourceCulture);
            }
        }
        
        public static string comment_input_userName {
            get {
                return ResourceManager.GetString("comment_input_userName", resourceCulture);
            }
        }
        
        public static string countNum {
            get {
                return ResourceManager.GetString("countNum", resourceCulture);
            }
        }
        
        public static string currencyTxt {
            get {
                return ResourceManager.GetString("currencyTxt", resourceCulture);
            }
        }
        
        public static string feedAdd_err {
            get {
                return ResourceManager.GetString("feedAdd_err", resourceCulture);
            }
        }
        
        public static string feedAdd_ok {
            get {
                return ResourceManager.GetString("feedAdd_ok", resourceCulture);
            }
        }
        
        public static string feedback_title {
            get {
                return ResourceManager.GetString("feedback_title", resourceCulture);
            }
        }
        
        public static string feedBk_input_addTime {
            get {
                return ResourceManager.GetString("feedBk_input_addTime", resourceCulture);
            }
        }
        
        public static string feedBk_input_btn {
            get {
                return ResourceManager.GetString("feedBk_input_btn", resourceCulture);
            }
        }
        
        public static string feedBk_input_content {
            get {
                return ResourceManager.GetString("feedBk_input_content", resourceCulture);
            }
        }
        
        public static string feedBk_input_email {
            get {
                return ResourceManager.GetString("feedBk_input_email", resourceCulture);
            }
        }
        
        public static string feedBk_input_ip {
            get {
                return ResourceManager.GetString("feedBk_input_ip", resourceCulture);
            }
        }
        
        public static string feedBk_input_reset {
            get {
                return ResourceManager.GetString("feedBk_input_reset", resourceCulture);
            }
        }
        
        public static string feedBk_input_tel {
            get {
                return ResourceManager.GetString("feedBk_input_tel", resourceCulture);
            }
        }
        
        public static string feedBk_input_title {
            get {
                return ResourceManager.GetString("feedBk_input_title", resourceCulture);
            }
        }
        
        public static string feedBk_input_userName {
            get {
                return ResourceManager.GetString("feedBk_input_userName", resourceCulture);
            }
        }
        
        public static string Last {
            get {
                return ResourceManager.GetString("Last", resourceCulture);
            }
        }
        
        public static string mem_goCenter {
            get {
                return ResourceManager.GetString("mem_goCenter", resourceCulture);
            }
        }
        
        public static string memP_account {
            get {
                return ResourceManager.GetString("memP_account", resourceCulture);
            }
        }
        
        public static string memP_area_basic {
            get {
                return ResourceManager.GetString("memP_area_basic", resourceCulture);
            }
        }
        
        public static string memP_area_company {
            get {
                return ResourceManager.GetString("memP_area_company", resourceCulture);
            }
        }
        
        public static string memP_area_contact {
            get {
                return ResourceManager.GetString("memP_area_contact", resourceCulture);
            }
        }
        
        public static string memP_btn_login {
            get {
                return ResourceManager.GetString("memP_btn_login", resourceCulture);
            }
        }
        
        public static string memP_btn_reg {
            get {
                return ResourceManager.GetString("memP_btn_reg", resourceCulture);
            }
        }
        
        public static string memP_cart {
            get {
                return ResourceManager.GetString("memP_cart", resourceCulture);
            }
        }
        
        public static string memP_input_address {
            get {
                return ResourceManager.GetString("memP_input_address", resourceCulture);
            }
        }
        
        public static string memP_input_addressAlert {
            get {
                return ResourceManager.GetString("memP_input_addressAlert", resourceCulture);
            }
        }
        
        public static string memP_input_birth {
            get {
                return ResourceManager.GetString("memP_input_birth", resourceCulture);
            }
        }
        
        public static string memP_input_birth_day {
            get {
                return ResourceManager.GetString("memP_input_birth_day", resourceCulture);
            }
        }
        
        public static string memP_input_birth_month {
            get {
                return ResourceManager.GetString("memP_input_birth_month", resourceCulture);
            }
        }
        
        public static string memP_input_birth_year {
            get {
                return ResourceManager.GetString("memP_input_birth_year", resourceCulture);
            }
        }
        
        public static string memP_input_city {
            get {
                return ResourceManager.GetString("memP_input_city", resourceCulture);
            }
        }
        
        public static string memP_input_cityAlert {
            get {
                return ResourceManager.GetString("memP_input_cityAlert", resourceCulture);
            }
        }
        
        public static string memP_input_company {
            get {
                return ResourceManager.GetString("memP_input_company", resourceCulture);
            }
        }
        
        public static string memP_input_companyAlert {
            get {
                return ResourceManager.GetString("memP_input_companyAlert", resourceCulture);
            }
        }
        
        public static string memP_input_country {
            get {
                return ResourceManager.GetString("memP_input_country", resourceCulture);
            }
        }
        
        public static string memP_input_countryAlert {
            get {
                return ResourceManager.GetString("memP_input_countryAlert", resourceCulture);
            }
        }
        
        public static string memP_input_email {
            get {
                return ResourceManager.GetString("memP_input_email", resourceCulture);
            }
        }
        
        public static string memP_input_email_exist {
            get {
                return ResourceManager.GetString("memP_input_email_exist", resourceCulture);
            }
        }
        
        public static string memP_input_email_noExist {
            get {
                return ResourceManager.GetString("memP_input_email_noExist", resourceCulture);
            }
        }
        
        public static string memP_input_emailAlert {
            get {
                return ResourceManager.GetString("memP_input_emailAlert", resourceCulture);
            }
        }
        
        public static string memP_input_fax {
            get {
                return ResourceManager.GetString("memP_input_fax", resourceCulture);
            }
        }
        
        public static string memP_input_faxAlert {
            get {
                return ResourceManager.GetString("memP_input_faxAlert", resourceCulture);
            }
        }
        
        public static string memP_input_must {
            get {
                return ResourceManager.GetString("memP_input_must", resourceCulture);
            }
        }
        
        public static string memP_input_nick {
            get {
                return ResourceManager.GetString("memP_input_nick", resourceCulture);
            }
        }
        
        public static string memP_input_nickAlert {
            get {
                return ResourceManager.GetString("memP_input_nickAlert", resourceCulture);
            }
        }
        
        public static string memP_input_pass {
            get {
                return ResourceManager.GetString("memP_input_pass", resourceCulture);
            }
        }
        
        public static string memP_input_passAlert {
            get {
                return ResourceManager.GetString("memP_input_passAlert", resourceCulture);
            }
        }
        
        public static string memP_input_passModAlert {
            get {
                return ResourceManager.GetString("memP_input_passModAlert", resourceCulture);
            }
        }
        
        public static string memP_input_province {
            get {
                return ResourceManager.GetString("memP_input_province", resourceCulture);
            }
        }
        
        public static string memP_input_provinceAlert {
            get {
                return ResourceManager.GetString("memP_input_provinceAlert", resourceCulture);
            }
        }
        
        public static string memP_input_rePass {
            get {
                return ResourceManager.GetString("memP_input_rePass", resourceCulture);
            }
        }
        
        public static string memP_input_rePassAlert {
            get {
                return ResourceManager.GetString("memP_input_rePassAlert", resourceCulture);
            }
        }
        
        public static string memP_input_rePassModAlert {
            get {
                return ResourceManager.GetString("memP_input_rePassModAlert", resourceCulture);
            }
        }
        
        public static string memP_input_sex {
            get {
                return ResourceManager.GetString("memP_input_sex", resourceCulture);
            }
        }
        
        public static string memP_input_sex_man {
            get {
                return ResourceManager.GetString("memP_input_sex_man", resourceCulture);
            }
        }
        
        public static string memP_input_sex_woman {
            get {
                return ResourceManager.GetString("memP_input_sex_woman", resourceCulture);
            }
        }
        
        public static string memP_input_tel {
            get {
                return ResourceManager.GetString("memP_input_tel", resourceCulture);
            }
        }
        
        public static string memP_input_telAlert {
            get {
                return ResourceManager.GetString("memP_input_telAlert", resourceCulture);
            }
        }
        
        public static string memP_input_trueName {
            get {
                return ResourceManager.GetString("memP_input_trueName", resourceCulture);
            }
        }
        
        public static string memP_input_zipcode {
            get {
                return ResourceManager.GetString("memP_input_zipcode", resourceCulture);
            }
        }
        
        public static string memP_input_zipcodeAlert {
            get {
                return ResourceManager.GetString("memP_input_zipcodeAlert", resourceCulture);
            }
        }
        
        public static string memP_loginChk {
            get {
                return ResourceManager.GetString("memP_loginChk", resourceCulture);
            }
        }
        
        public static string memP_loginErr {
            get {
                return ResourceManager.GetString("memP_loginErr", resourceCulture);
            }
        }
        
        public static string memP_loginOk {
            get {
                return ResourceManager.GetString("memP_loginOk", resourceCulture);
            }
        }
        
        public static string memP_loginTitle {
            get {
                return ResourceManager.GetString("memP_loginTitle", resourceCulture);
            }
        }
        
        public static string memP_logout {
            get {
                return ResourceManager.GetString("memP_logout", resourceCulture);
            }
        }
        
        public static string memP_logoutOk {
            get {
                return ResourceManager.GetString("memP_logoutOk", resourceCulture);
            }
        }
        
        public static string memP_modPass {
            get {
                return ResourceManager.GetString("memP_modPass", resourceCulture);
            }
        }
        
        public static string memP_orderList {
            get {
                return ResourceManager.GetString("memP_orderList", resourceCulture);
            }
        }
        
        public static string memP_pwd {
            get {
                return ResourceManager.GetString("memP_pwd", resourceCulture);
            }
        }
        
        public static string memP_showDetail {
            get {
                return ResourceManager.GetString("memP_showDetail", resourceCulture);
            }
        }
        
        public static string memP_welcome {
            get {
                return ResourceManager.GetString("memP_welcome", resourceCulture);
            }
        }
        
        public static string MyCart {
            get {
                return ResourceManager.GetString("MyCart", resourceCulture);
            }
        }
        
        public static string nav_adLink {
            get {
                return ResourceManager.GetString("nav_adLink", resourceCulture);
            }
        }
        
        public static string nav_home {
            get {
                return ResourceManager.GetString("nav_home", resourceCulture);
            }
        }
        
        public static string nav_mem_center {
            get {
                return ResourceManager.GetString("nav_mem_center", resourceCulture);
            }
        }
        
        public static string nav_mem_detail {
            get {
                return ResourceManager.GetString("nav_mem_detail", resourceCulture);
            }
        }
        
        public static string nav_mem_mod {
            get {
                return ResourceManager.GetString("nav_mem_mod", resourceCulture);
            }
        }
        
        public static string nav_mem_registP {
            get {
                return ResourceManager.GetString("nav_mem_registP", resourceCulture);
            }
        }
        
        public static string nav_orderDetail {
            get {
                return ResourceManager.GetString("nav_orderDetail", resourceCulture);
            }
        }
        
        public static string nav_orderList {
            get {
                return ResourceManager.GetString("nav_orderList", resourceCulture);
            }
        }
        
        public static string newsRecommend {
            get {
                return ResourceManager.GetString("newsRecommend", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string order_date {
            get {
                return ResourceManager.GetString("order_date", resourceCulture);
            }
        }
        
        public static string order_del {
            get {
                return ResourceManager.GetString("order_del", resourceCulture);
            }
        }
        
        public static string order_delAlert {
            get {
                return ResourceManager.GetString("order_delAlert", resourceCulture);
            }
        }
        
        public static string order_delSuccess {
            get {
                return ResourceManager.GetString("order_delSuccess", resourceCulture);
            }
        }
        
        public static string order_mobile {
            get {
                return ResourceManager.GetString("order_mobile", resourceCulture);
            }
        }
        
        public static string order_orderid {
            get {
                return ResourceManager.GetString("order_orderid", resourceCulture);
            }
        }
        
        public static string order_pay {
            get {
                return ResourceManager.GetString("order_pay", resourceCulture);
            }
        }
        
        public static string order_price {
            get {
                return ResourceManager.GetString("order_price", resourceCulture);
            }
        }
        
        public static string order_state {
            get {
                return ResourceManager.GetString("order_state", resourceCulture);
            }
        }
        
        public static string order_step1 {
            get {
                return ResourceManager.GetString("order_step1", resourceCulture);
            }
        }
        
        public static string order_step2 {
            get {
                return ResourceManager.GetString("order_step2", resourceCulture);
            }
        }
        
        public static string order_view {
            get {
                return ResourceManager.GetString("order_view", resourceCulture);
            }
        }
        
        public static string OrderDate {
            get {
                return ResourceManager.GetString("OrderDate", resourceCulture);
            }
        }
        
        public static string OrderDel {
            get {
                return ResourceManager.GetString("OrderDel", resourceCulture);
            }
        }
        
        public static string Orderfirm {
            get {
                return ResourceManager.GetString("Orderfirm", resourceCulture);
            }
        }
        
        public static string Orderlist {
            get {
                return ResourceManager.GetString("Orderlist", resourceCulture);
            }
        }
        
        public static string Orderpay {
            get {
                return ResourceManager.GetString("Orderpay", resourceCulture);
            }
        }
        
        public static string OrderPrice {
            get {
                return ResourceManager.GetString("OrderPrice", resourceCulture);
            }
        }
        
        public static string OrderState {
            get {
                return ResourceManager.GetString("OrderState", resourceCulture);
            }
        }
        
        public static string OrderState0 {
            get {
                return ResourceManager.GetString("OrderState0", resourceCulture);
            }
        }
        
        public static string OrderState1 {
            get {
                return ResourceManager.GetString("OrderState1", resourceCulture);
            }
        }
        
        public static string OrderState2 {
            get {
                return ResourceManager.GetString("OrderState2", resourceCulture);
            }
        }
        
        public static string OrderState3 {
            get {
                return ResourceManager.GetString("OrderState3", resourceCulture);
            }
        }
        
        public static string Ordersuccess {
            get {
                return ResourceManager.GetString("Ordersuccess", resourceCulture);
            }
        }
        
        public static string OrderView {
            get {
                return ResourceManager.GetString("OrderView", resourceCulture);
            }
        }
        
        public static string OrderViews {
            get {
                return ResourceManager.GetString("OrderViews", resourceCulture);
            }
        }
        
        public static string page_First {
            get {
                return ResourceManager.GetString("page_First", resourceCulture);
            }
        }
        
        public static string page_Last {
            get {
                return ResourceManager.GetString("page_Last", resourceCulture);
            }
        }
        
        public static string page_next {
            get {
                return ResourceManager.GetString("page_next", resourceCulture);
            }
        }
        
        public static string page_prev {
            get {
                return ResourceManager.GetString("page_prev", resourceCulture);
            }
        }
        
        public static string pageAll {
            get {
                return ResourceManager.GetString("pageAll", resourceCulture);
            }
        }
        
        public static string pages_aboutUs {
            get {
                return ResourceManager.GetString("pages_aboutUs", resourceCulture);
            }
        }
        
        public static string pay1 {
            get {
                return ResourceManager.GetString("pay1", resourceCulture);
            }
        }
        
        public static string pay2 {
            get {
                return ResourceManager.GetString("pay2", resourceCulture);
            }
        }
        
        public static string pay3 {
            get {
                return ResourceManager.GetString("pay3", resourceCulture);
            }
        }
        
        public static string pay4 {
            get {
                return ResourceManager.GetString("pay4", resourceCulture);
            }
        }
        
        public static string Paystyle {
            get {
                return ResourceManager.GetString("Paystyle", resourceCulture);
            }
        }
        
        public static string pro_content {
            get {
                return ResourceManager.GetString("pro_content", resourceCulture);
            }
        }
        
        public static string pro_countNum {
            get {
                return ResourceManager.GetString("pro_countNum", resourceCulture);
            }
        }
        
        public static string pro_highSch_ageInput {
            get {
                return ResourceManager.GetString("pro_highSch_ageInput", resourceCulture);
            }
        }
        
        public static string pro_highSch_ageName {
            get {
                return ResourceManager.GetString("pro_highSch_ageName", resourceCulture);
            }
        }
        
        public static string pro_highSch_classInput {
            get {
                return ResourceManager.GetString("pro_highSch_classInput", resourceCulture);
            }
        }
        
        public static string pro_highSch_className {
            get {
                return ResourceManager.GetString("pro_highSch_className", resourceCulture);
            }
        }
        
        public static string pro_highSch_keyName {
            get {
                return ResourceManager.GetString("pro_highSch_keyName", resourceCulture);
            }
        }
        
        public static string pro_highSch_priceInput {
            get {
                return ResourceManager.GetString("pro_highSch_priceInput", resourceCulture);
            }
        }
        
        public static string pro_highSch_priceName {
            get {
                return ResourceManager.GetString("pro_highSch_priceName", resourceCulture);
            }
        }
        
        public static string pro_highSchTxt {
            get {
                return ResourceManager.GetString("pro_highSchTxt", resourceCulture);
            }
        }
        
        public static string pro_name {
            get {
                return ResourceManager.GetString("pro_name", resourceCulture);
            }
        }
        
        public static string pro_no {
            get {
                return ResourceManager.GetString("pro_no", resourceCulture);
            }
        }
        
        public static string pro_price {
            get {
                return ResourceManager.GetString("pro_price", resourceCulture);
            }
        }
        
        public static string pro_property {
            get {
                return ResourceManager.GetString("pro_property", resourceCulture);
            }
        }
        
        public static string pro_schBtn {
            get {
                return ResourceManager.GetString("pro_schBtn", resourceCulture);
            }
        }
        
        public static string pro_schInput {
            get {
                return ResourceManager.GetString("pro_schInput", resourceCulture);
            }
        }
        
        public static string pro_schNoKey {
            get {
                return ResourceManager.GetString("pro_schNoKey", resourceCulture);
            }
        }
        
        public static string pro_schTitle {
            get {
                return ResourceManager.GetString("pro_schTitle", resourceCulture);
            }
        }
        
        public static string pro_summary {
            get {
                return ResourceManager.GetString("pro_summary", resourceCulture);
            }
        }
        
        public static string pro_typ {
            get {
                return ResourceManager.GetString("pro_typ", resourceCulture);
            }
        }
        
        public static string pro_video {
            get {
                return ResourceManager.GetString("pro_video", resourceCulture);
            }
        }
        
        public static string pro_word {
            get {
                return ResourceManager.GetString("pro_word", resourceCulture);
            }
        }
        
        public static string pro_wordDown {
            get {
                return ResourceManager.GetString("pro_wordDown", resourceCulture);
            }
        }
        
        public static string pro_wPrice {
            get {
                return ResourceManager.GetString("pro_wPrice", resourceCulture);
            }
        }
        
        public static string proAll {
            get {
                return ResourceManager.GetString("proAll", resourceCulture);
            }
        }
        
        public static string ProMsg {
            get {
                return ResourceManager.GetString("ProMsg", resourceCulture);
            }
        }
        
        public static string Proname {
            get {
                return ResourceManager.GetString("Proname", resourceCulture);
            }
        }
        
        public static string Pronum {
            get {
                return ResourceManager.GetString("Pronum", resourceCulture);
            }
        }
        
        public static string Proprice {
            get {
                return ResourceManager.GetString("Proprice", resourceCulture);
            }
        }
        
        public static string Prototal {
            get {
                return ResourceManager.GetString("Prototal", resourceCulture);
            }
        }
        
        public static string recordAll {
            get {
                return ResourceManager.GetString("recordAll", resourceCulture);
            }
        }
        
        public static string relateDown {
            get {
                return ResourceManager.GetString("relateDown", resourceCulture);
            }
        }
        
        public static string relateNews {
            get {
                return ResourceManager.GetString("relateNews", resourceCulture);
            }
        }
        
        public static string relateProduct {
            get {
                return ResourceManager.GetString("relateProduct", resourceCulture);
            }
        }
        
        public static string source {
            get {
                return ResourceManager.GetString("source", resourceCulture);
            }
        }
        
        public static string Statesetup {
            get {
                return ResourceManager.GetString("Statesetup", resourceCulture);
            }
        }
        
        public static string Viewmsg {
            get {
                return ResourceManager.GetString("Viewmsg", resourceCulture);
            }
        }
        
        public static string ViewReturnlist {
            get {
                return ResourceManager.GetString("ViewReturnlist", resourceCulture);
            }
        }
    }
}

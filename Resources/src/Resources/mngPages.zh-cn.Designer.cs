namespace Resources {
    using System.Reflection;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class mngPages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal mngPages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.mngPages", typeof(mngPages).Assembly);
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
        
        public static string area_content {
            get {
                return ResourceManager.GetString("area_content", resourceCulture);
            }
        }
        
        public static string area_seo {
            get {
                return ResourceManager.GetString("area_seo", resourceCulture);
            }
        }
        
        public static string area_set {
            get {
                return ResourceManager.GetString("area_set", resourceCulture);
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
        
        public static string catalog_Show {
            get {
                return ResourceManager.GetString("catalog_Show", resourceCulture);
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
        
        public static string input_catalog {
            get {
                return ResourceManager.GetString("input_catalog", resourceCulture);
            }
        }
        
        public static string input_catalogAlert {
            get {
                return ResourceManager.GetString("input_catalogAlert", resourceCulture);
            }
        }
        
        public static string input_content {
            get {
                return ResourceManager.GetString("input_content", resourceCulture);
            }
        }
        
        public static string input_contentAlert {
            get {
                return ResourceManager.GetString("input_contentAlert", resourceCulture);
            }
        }
        
        public static string input_icoPath {
            get {
                return ResourceManager.GetString("input_icoPath", resourceCulture);
            }
        }
        
        public static string input_icoPathAlert {
            get {
                return ResourceManager.GetString("input_icoPathAlert", resourceCulture);
            }
        }
        
        public static string input_isLink {
            get {
                return ResourceManager.GetString("input_isLink", resourceCulture);
            }
        }
        
        public static string input_isLink_content {
            get {
                return ResourceManager.GetString("input_isLink_content", resourceCulture);
            }
        }
        
        public static string input_isLink_link {
            get {
                return ResourceManager.GetString("input_isLink_link", resourceCulture);
            }
        }
        
        public static string input_isLinkAlert {
            get {
                return ResourceManager.GetString("input_isLinkAlert", resourceCulture);
            }
        }
        
        public static string input_linkUrl {
            get {
                return ResourceManager.GetString("input_linkUrl", resourceCulture);
            }
        }
        
        public static string input_linkUrlAlert {
            get {
                return ResourceManager.GetString("input_linkUrlAlert", resourceCulture);
            }
        }
        
        public static string input_seoDes {
            get {
                return ResourceManager.GetString("input_seoDes", resourceCulture);
            }
        }
        
        public static string input_seoDesAlert {
            get {
                return ResourceManager.GetString("input_seoDesAlert", resourceCulture);
            }
        }
        
        public static string input_seoKey {
            get {
                return ResourceManager.GetString("input_seoKey", resourceCulture);
            }
        }
        
        public static string input_seoKeyAlert {
            get {
                return ResourceManager.GetString("input_seoKeyAlert", resourceCulture);
            }
        }
        
        public static string input_seoTitle {
            get {
                return ResourceManager.GetString("input_seoTitle", resourceCulture);
            }
        }
        
        public static string input_seoTitleAlert {
            get {
                return ResourceManager.GetString("input_seoTitleAlert", resourceCulture);
            }
        }
        
        public static string input_state {
            get {
                return ResourceManager.GetString("input_state", resourceCulture);
            }
        }
        
        public static string input_state_open {
            get {
                return ResourceManager.GetString("input_state_open", resourceCulture);
            }
        }
        
        public static string input_state_stop {
            get {
                return ResourceManager.GetString("input_state_stop", resourceCulture);
            }
        }
        
        public static string input_stateAlert {
            get {
                return ResourceManager.GetString("input_stateAlert", resourceCulture);
            }
        }
        
        public static string input_summary {
            get {
                return ResourceManager.GetString("input_summary", resourceCulture);
            }
        }
        
        public static string input_summaryAlert {
            get {
                return ResourceManager.GetString("input_summaryAlert", resourceCulture);
            }
        }
        
        public static string input_time {
            get {
                return ResourceManager.GetString("input_time", resourceCulture);
            }
        }
        
        public static string input_timeAlert {
            get {
                return ResourceManager.GetString("input_timeAlert", resourceCulture);
            }
        }
        
        public static string input_title {
            get {
                return ResourceManager.GetString("input_title", resourceCulture);
            }
        }
        
        public static string input_titleAlert {
            get {
                return ResourceManager.GetString("input_titleAlert", resourceCulture);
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
        
        public static string mng_datalist_mod {
            get {
                return ResourceManager.GetString("mng_datalist_mod", resourceCulture);
            }
        }
        
        public static string mng_datalist_summary {
            get {
                return ResourceManager.GetString("mng_datalist_summary", resourceCulture);
            }
        }
        
        public static string mng_datalist_title {
            get {
                return ResourceManager.GetString("mng_datalist_title", resourceCulture);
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

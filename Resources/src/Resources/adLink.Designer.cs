namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class adLink {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal adLink() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.adLink", typeof(adLink).Assembly);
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
        
        public static string add_err {
            get {
                return ResourceManager.GetString("add_err", resourceCulture);
            }
        }
        
        public static string add_ok {
            get {
                return ResourceManager.GetString("add_ok", resourceCulture);
            }
        }
        
        public static string btnSubmit {
            get {
                return ResourceManager.GetString("btnSubmit", resourceCulture);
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
        
        public static string input_catalog_slt {
            get {
                return ResourceManager.GetString("input_catalog_slt", resourceCulture);
            }
        }
        
        public static string input_file {
            get {
                return ResourceManager.GetString("input_file", resourceCulture);
            }
        }
        
        public static string input_flash {
            get {
                return ResourceManager.GetString("input_flash", resourceCulture);
            }
        }
        
        public static string input_height {
            get {
                return ResourceManager.GetString("input_height", resourceCulture);
            }
        }
        
        public static string input_pic {
            get {
                return ResourceManager.GetString("input_pic", resourceCulture);
            }
        }
        
        public static string input_remark {
            get {
                return ResourceManager.GetString("input_remark", resourceCulture);
            }
        }
        
        public static string input_showTxt {
            get {
                return ResourceManager.GetString("input_showTxt", resourceCulture);
            }
        }
        
        public static string input_size {
            get {
                return ResourceManager.GetString("input_size", resourceCulture);
            }
        }
        
        public static string input_sizeAlt {
            get {
                return ResourceManager.GetString("input_sizeAlt", resourceCulture);
            }
        }
        
        public static string input_sort {
            get {
                return ResourceManager.GetString("input_sort", resourceCulture);
            }
        }
        
        public static string input_sortAlt {
            get {
                return ResourceManager.GetString("input_sortAlt", resourceCulture);
            }
        }
        
        public static string input_text {
            get {
                return ResourceManager.GetString("input_text", resourceCulture);
            }
        }
        
        public static string input_type {
            get {
                return ResourceManager.GetString("input_type", resourceCulture);
            }
        }
        
        public static string input_url {
            get {
                return ResourceManager.GetString("input_url", resourceCulture);
            }
        }
        
        public static string input_urlAlt {
            get {
                return ResourceManager.GetString("input_urlAlt", resourceCulture);
            }
        }
        
        public static string input_width {
            get {
                return ResourceManager.GetString("input_width", resourceCulture);
            }
        }
        
        public static string mng_button_del {
            get {
                return ResourceManager.GetString("mng_button_del", resourceCulture);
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
        
        public static string mng_datalist_link {
            get {
                return ResourceManager.GetString("mng_datalist_link", resourceCulture);
            }
        }
        
        public static string mng_datalist_mod {
            get {
                return ResourceManager.GetString("mng_datalist_mod", resourceCulture);
            }
        }
        
        public static string mng_datalist_remark {
            get {
                return ResourceManager.GetString("mng_datalist_remark", resourceCulture);
            }
        }
        
        public static string mng_datalist_show {
            get {
                return ResourceManager.GetString("mng_datalist_show", resourceCulture);
            }
        }
        
        public static string mng_datalist_sort {
            get {
                return ResourceManager.GetString("mng_datalist_sort", resourceCulture);
            }
        }
        
        public static string mng_datalist_state {
            get {
                return ResourceManager.GetString("mng_datalist_state", resourceCulture);
            }
        }
        
        public static string mng_datalist_type {
            get {
                return ResourceManager.GetString("mng_datalist_type", resourceCulture);
            }
        }
        
        public static string pageTitle {
            get {
                return ResourceManager.GetString("pageTitle", resourceCulture);
            }
        }
        
        public static string update_err {
            get {
                return ResourceManager.GetString("update_err", resourceCulture);
            }
        }
        
        public static string update_ok {
            get {
                return ResourceManager.GetString("update_ok", resourceCulture);
            }
        }
    }
}

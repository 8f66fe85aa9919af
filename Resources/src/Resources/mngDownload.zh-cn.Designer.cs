namespace Resources {
    using System.Reflection;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class mngDownload {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal mngDownload() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.mngDownload", typeof(mngDownload).Assembly);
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

        public static string Addsuccess {
            get {
                return ResourceManager.GetString("Addsuccess", resourceCulture);
            }
        }

        public static string Big {
            get {
                return ResourceManager.GetString("Big", resourceCulture);
            }
        }

        public static string Biglist {
            get {
                return ResourceManager.GetString("Biglist", resourceCulture);
            }
        }

        public static string Bigname {
            get {
                return ResourceManager.GetString("Bigname", resourceCulture);
            }
        }

        public static string bnt_add {
            get {
                return ResourceManager.GetString("bnt_add", resourceCulture);
            }
        }

        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string ClassAdd {
            get {
                return ResourceManager.GetString("ClassAdd", resourceCulture);
            }
        }

        public static string ClassSelect {
            get {
                return ResourceManager.GetString("ClassSelect", resourceCulture);
            }
        }

        public static string ClassState {
            get {
                return ResourceManager.GetString("ClassState", resourceCulture);
            }
        }

        public static string Clsname {
            get {
                return ResourceManager.GetString("Clsname", resourceCulture);
            }
        }

        public static string Content {
            get {
                return ResourceManager.GetString("Content", resourceCulture);
            }
        }

        public static string Del {
            get {
                return ResourceManager.GetString("Del", resourceCulture);
            }
        }

        public static string DowloadState {
            get {
                return ResourceManager.GetString("DowloadState", resourceCulture);
            }
        }

        public static string DownBig {
            get {
                return ResourceManager.GetString("DownBig", resourceCulture);
            }
        }

        public static string Downlist {
            get {
                return ResourceManager.GetString("Downlist", resourceCulture);
            }
        }

        public static string DownloadAdd {
            get {
                return ResourceManager.GetString("DownloadAdd", resourceCulture);
            }
        }

        public static string DownloadClass {
            get {
                return ResourceManager.GetString("DownloadClass", resourceCulture);
            }
        }

        public static string DownloadJJ {
            get {
                return ResourceManager.GetString("DownloadJJ", resourceCulture);
            }
        }

        public static string Downloadname {
            get {
                return ResourceManager.GetString("Downloadname", resourceCulture);
            }
        }

        public static string Downnum {
            get {
                return ResourceManager.GetString("Downnum", resourceCulture);
            }
        }

        public static string DownSmall {
            get {
                return ResourceManager.GetString("DownSmall", resourceCulture);
            }
        }

        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }

        public static string Editdown {
            get {
                return ResourceManager.GetString("Editdown", resourceCulture);
            }
        }

        public static string Idate {
            get {
                return ResourceManager.GetString("Idate", resourceCulture);
            }
        }

        public static string IsHot {
            get {
                return ResourceManager.GetString("IsHot", resourceCulture);
            }
        }

        public static string IsVerify {
            get {
                return ResourceManager.GetString("IsVerify", resourceCulture);
            }
        }

        public static string LoadAdd {
            get {
                return ResourceManager.GetString("LoadAdd", resourceCulture);
            }
        }

        public static string LoadFile {
            get {
                return ResourceManager.GetString("LoadFile", resourceCulture);
            }
        }

        public static string LoadPic {
            get {
                return ResourceManager.GetString("LoadPic", resourceCulture);
            }
        }

        public static string Loadstyle {
            get {
                return ResourceManager.GetString("Loadstyle", resourceCulture);
            }
        }

        public static string Local {
            get {
                return ResourceManager.GetString("Local", resourceCulture);
            }
        }

        public static string NotVerify {
            get {
                return ResourceManager.GetString("NotVerify", resourceCulture);
            }
        }

        public static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }

        public static string OtherAdd {
            get {
                return ResourceManager.GetString("OtherAdd", resourceCulture);
            }
        }

        public static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }

        public static string SelectBig {
            get {
                return ResourceManager.GetString("SelectBig", resourceCulture);
            }
        }

        public static string Small {
            get {
                return ResourceManager.GetString("Small", resourceCulture);
            }
        }

        public static string Smallname {
            get {
                return ResourceManager.GetString("Smallname", resourceCulture);
            }
        }

        public static string SsBig {
            get {
                return ResourceManager.GetString("SsBig", resourceCulture);
            }
        }

        public static string ssSmall {
            get {
                return ResourceManager.GetString("ssSmall", resourceCulture);
            }
        }

        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }

        public static string ViewSmall {
            get {
                return ResourceManager.GetString("ViewSmall", resourceCulture);
            }
        }

        public static string webcontent {
            get {
                return ResourceManager.GetString("webcontent", resourceCulture);
            }
        }

        public static string WebKeyword {
            get {
                return ResourceManager.GetString("WebKeyword", resourceCulture);
            }
        }

        public static string WebTitle {
            get {
                return ResourceManager.GetString("WebTitle", resourceCulture);
            }
        }
    }
}

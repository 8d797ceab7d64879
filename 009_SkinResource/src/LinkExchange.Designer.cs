namespace SkinResource {
    /// <summary>
    ///   The link-exchange client's images (LinkExchange.resx). The images in the repo are blank
    ///   placeholders of the sizes the screens cut them into.
    /// </summary>
    public class LinkExchange {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LinkExchange() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SkinResource.LinkExchange", typeof(LinkExchange).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap about_logo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("about_logo", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap btmd {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btmd", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap btml {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btml", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap btmn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btmn", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap downd {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("downd", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap downl {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("downl", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap downn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("downn", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap topd {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("topd", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap topl {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("topl", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap topn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("topn", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap upd {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("upd", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap upl {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("upl", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap upn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("upn", resourceCulture)));
            }
        }
        public static System.Drawing.Icon exchangelink_icon {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("exchangelink_icon", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap frm_sysbtn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("frm_sysbtn", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap halltab {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("halltab", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap linktab {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("linktab", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap logo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logo", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap mail {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap main_close {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_close", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap main_sysbtn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_sysbtn", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap main_sysmenu {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_sysmenu", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap mem_avatar {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mem_avatar", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap mem_btn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mem_btn", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap msg_icon_warning {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("msg_icon_warning", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap refresh {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap tab_bg {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tab_bg", resourceCulture)));
            }
        }
        public static System.Drawing.Bitmap tips_info {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tips_info", resourceCulture)));
            }
        }
    }
}

namespace Lorvarix.LinkExchange.Properties {
    /// <summary>
    ///   The program's resources (Resources.resx): texts, and images that are blank placeholders.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Lorvarix.LinkExchange.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Ken_Sites_Add {
            get {
                return ResourceManager.GetString("Ken_Sites_Add", resourceCulture);
            }
        }

        internal static string Str_Application_Name {
            get {
                return ResourceManager.GetString("Str_Application_Name", resourceCulture);
            }
        }

        internal static string Str_UnknownError_UnHandle {
            get {
                return ResourceManager.GetString("Str_UnknownError_UnHandle", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap LnkSideBar {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LnkSideBar", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap LnkMyMiteList {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LnkMyMiteList", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap LnkMyApplyingSite {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LnkMyApplyingSite", resourceCulture);
            }
        }

        internal static global::System.Drawing.Icon LnkMyExchangeSite {
            get {
                return (global::System.Drawing.Icon)ResourceManager.GetObject("LnkMyExchangeSite", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap LnkExchangeCenter {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LnkExchangeCenter", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap SearchEngineTool {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SearchEngineTool", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap LnkGoodQualitySite {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LnkGoodQualitySite", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap LogSummary {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogSummary", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap TabIcons {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TabIcons", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap TabImages {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TabImages", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Banner {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Banner", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap user_head {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("user_head", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap menu_checked {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("menu_checked", resourceCulture);
            }
        }
    }
}

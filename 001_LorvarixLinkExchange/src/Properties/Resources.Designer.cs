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
    }
}

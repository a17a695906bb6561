namespace BRILAVIO.BriroVio.Server.BaseDbObjects.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BRILAVIO.BriroVio.Server.BaseDbObjects.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string DataAccessInstanceNotFound {
            get { return ResourceManager.GetString("DataAccessInstanceNotFound", resourceCulture); }
        }
        
        internal static string DataAccessSectionNotFound {
            get { return ResourceManager.GetString("DataAccessSectionNotFound", resourceCulture); }
        }
        
        internal static string ErrDAPNotSet {
            get { return ResourceManager.GetString("ErrDAPNotSet", resourceCulture); }
        }
        
        internal static string ErrParallelTrans {
            get { return ResourceManager.GetString("ErrParallelTrans", resourceCulture); }
        }
        
        internal static string ErrTransactionRequired {
            get { return ResourceManager.GetString("ErrTransactionRequired", resourceCulture); }
        }
        
        internal static string FileNotFound {
            get { return ResourceManager.GetString("FileNotFound", resourceCulture); }
        }
        
        internal static string MustGEZero {
            get { return ResourceManager.GetString("MustGEZero", resourceCulture); }
        }
    }
}

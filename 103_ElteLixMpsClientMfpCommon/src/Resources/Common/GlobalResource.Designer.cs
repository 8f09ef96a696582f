#pragma warning disable 1591

namespace Resources.Common {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class GlobalResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GlobalResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElteLix.Mps.Client.Mfp.Commons.App_GlobalResources.GlobalResource", typeof(GlobalResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A bad response was returned from the server..
        /// </summary>
        public static string BAD_RESPONSE_FROM_SERVER {
            get {
                return ResourceManager.GetString("BAD_RESPONSE_FROM_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The address for the server is not in the correct format..
        /// </summary>
        public static string BAD_SERVER_ADDRESS {
            get {
                return ResourceManager.GetString("BAD_SERVER_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A connection to the server could not be established..
        /// </summary>
        public static string BASE_ADDRESS_NOT_FOUND {
            get {
                return ResourceManager.GetString("BASE_ADDRESS_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card ID invalid..
        /// </summary>
        public static string CARD_ID_INVALID {
            get {
                return ResourceManager.GetString("CARD_ID_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception thrown while retrieving device job attributes from disk..
        /// </summary>
        public static string ERROR_GETTING_JOB_ATTRIBUTES {
            get {
                return ResourceManager.GetString("ERROR_GETTING_JOB_ATTRIBUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The authorization agent failed to register..
        /// </summary>
        public static string FAILED_TO_REGISTER_AUTH_AGENT {
            get {
                return ResourceManager.GetString("FAILED_TO_REGISTER_AUTH_AGENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The security service failed to register..
        /// </summary>
        public static string FAILED_TO_REGISTER_AUTHORIZATION_SERVICE {
            get {
                return ResourceManager.GetString("FAILED_TO_REGISTER_AUTHORIZATION_SERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The statistics service failed to register..
        /// </summary>
        public static string FAILED_TO_REGISTER_STATISTICS_SERVICE {
            get {
                return ResourceManager.GetString("FAILED_TO_REGISTER_STATISTICS_SERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The authorization agent failed to unregister..
        /// </summary>
        public static string FAILED_TO_UNREGISTER_AUTH_AGENT {
            get {
                return ResourceManager.GetString("FAILED_TO_UNREGISTER_AUTH_AGENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The security service failed to unregister..
        /// </summary>
        public static string FAILED_TO_UNREGISTER_AUTHORIZATION_SERVICE {
            get {
                return ResourceManager.GetString("FAILED_TO_UNREGISTER_AUTHORIZATION_SERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The statistics service failed to unregister..
        /// </summary>
        public static string FAILED_TO_UNREGISTER_STATISTICS_SERVICE {
            get {
                return ResourceManager.GetString("FAILED_TO_UNREGISTER_STATISTICS_SERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceApplicationProxy is null..
        /// </summary>
        public static string NO_DEVICE_PROXY {
            get {
                return ResourceManager.GetString("NO_DEVICE_PROXY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A connection to the server is not available..
        /// </summary>
        public static string PROXY_UNAVAILABLE {
            get {
                return ResourceManager.GetString("PROXY_UNAVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server returned an error..
        /// </summary>
        public static string SERVER_RETURNED_AN_ERROR {
            get {
                return ResourceManager.GetString("SERVER_RETURNED_AN_ERROR", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Constants {

    // KEEP IN SYNC
    /// <summary>
    /// Application-level data values.  Keep in sync with MFP device application name values.
    /// </summary>
    public static class Application {
        /// <summary>
        /// These values must match what the device reports for the installed apps; a mismatch stops
        /// install-state checks and deletes from finding the app.
        /// </summary>
        public const string AuthAppName = "MpsAuthentication";
        /// <summary>
        /// Stored as a fixed 8-character hex-style identifier; comparisons elsewhere receive an
        /// appId string, so the casing must stay exactly as given.
        /// </summary>
        public const string AuthAppId = "79D3B6F1";
        /// <summary>
        /// A comma-separated list of accepted minimum versions, here "5.1" and "4.1"; code reading
        /// it must split on the comma rather than parse it as one version.
        /// </summary>
        public const string AuthMinFunctionVersion = "5.1,4.1";
        public const string AuthTemplateFileName = "index.html";

        public const string PrintAppName = "Secure Print";
        public const string PrintAppId = "7E082F60";
        /// <summary>
        /// A single version with no comma, unlike the Auth and Setup values, so parsing must handle
        /// both the one-item form and the list form.
        /// </summary>
        public const string PrintMinFunctionVersion = "4.1";
        public const string PrintAppNode = "BB34A5";

        public const string SetupMinFunctionVersion = "5.1,4.1";

        // KEEP IN SYNC
        public const string ClientCertificateFileName = "KMCertificate.p12";
        // KEEP IN SYNC
        public const string OpenApiCertificateFileName = "KMCertificate.p12";
        // KEEP IN SYNC with KM manual solution deployment page
        public const string SolutionKeyFileName = "SolutionKey.dat"; 
    
        /// <summary>
        /// When mfp.autorefresh param is on, this identifies the screen that is "stayed on" - DO NOT REFRESH
        /// </summary>
        public const string LargeScreenId = ".km_flex1";
    }

}

/*
 * Holds the display names of the deployable functions: setup, authentication, pull print and their
 * browser-based variants. These are compile-time constants, so a change here takes effect in
 * referencing assemblies only after they are recompiled.
 */
namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Constants
{
    public class FunctionName
    {
        public const string SetupName = "Setup";
        public const string AuthName = "Authentication";
        public const string PullPrintName = "PullPrint";
        public const string AuthBrowserName = "Authentication with Browser";
        public const string BrowserGeneralName = "BrowserGeneral";
        public const string PullPrintBrowserGeneralName = "PullPrint with Browser";
        public const string ScanToAppBrowserGeneralName = "Scan to Application with Browser";
    }
}

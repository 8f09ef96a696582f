/*
 * Display names for setup, authentication and pull print functions, for their browser variants,
 * and for a general browser function.
 */
namespace Mps.Client.Mfp.Km.Commons.Constants
{
    public class FunctionName
    {
        public const string SetupName = "Setup";
        public const string AuthName = "Authentication";
        public const string PullPrintName = "PullPrint";
        public const string AuthBrowserName = "Authentication with Browser";
        public const string BrowserGeneralName = "BrowserGeneral";
        public const string PullPrintBrowserGeneralName = "PullPrint with Browser";
    }
}

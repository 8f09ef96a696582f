/*
 * String names for application lifecycle states: load, unload, closed, and navigating to the
 * device home screen.
 */
namespace Mps.Client.Mfp.Service.Commons.Constants
{
    public class ApplicationState
    {
        public const string AppLoad = "AppLoad";
        public const string AppUnload = "AppUnload";
        public const string AppClosed = "AppClosed";
        public const string NavigatingToDeviceHome = "NavigatingToDeviceHome";
    }
}

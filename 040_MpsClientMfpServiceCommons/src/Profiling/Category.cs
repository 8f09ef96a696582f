/*
 * Defines named profiling categories: each Category wraps one read-only display string in Value,
 * and the static readonly fields hold the predefined ones, such as "Retrieve Print Jobs" or
 * "Device Unlock". The class does not override equality, so two instances built from the same text
 * compare unequal with == and Equals; matching references come only from reusing the shared static
 * instances.
 */
namespace Mps.Client.Mfp.Service.Commons.Profiling
{
    public class Category
    {
        public string Value { get; }

        /// <summary>
        /// The parameterless constructor gives an empty Value rather than null.
        /// </summary>
        public Category()
        {
            Value = "";
        }

        public Category(string value)
        {
            Value = value;
        }

        public static readonly Category Authentication = new Category("Authentication");
        public static readonly Category Registration = new Category("Registration");
        public static readonly Category RetrievePrintJobs = new Category("Retrieve Print Jobs");
        public static readonly Category ReleasePrintJobs = new Category("Release Print Jobs");
        public static readonly Category DeletePrintJobs = new Category("Delete Print Jobs");
        public static readonly Category CardSwipeProcessing = new Category("Card Swipe Processing");
        public static readonly Category ManufacturerApiLogic = new Category("Manufacturer API Logic");
        public static readonly Category DeviceUnlock = new Category("Device Unlock");
        public static readonly Category DeviceLock = new Category("Device Lock");
        public static readonly Category AuthTokenProcessing = new Category("Auth Token Processing");
        public static readonly Category SessionManagement = new Category("Session Management");
        public static readonly Category BrowserResponse = new Category("Browser Response");
        public static readonly Category BrowserRedirect = new Category("Browser Redirect");
    }
}

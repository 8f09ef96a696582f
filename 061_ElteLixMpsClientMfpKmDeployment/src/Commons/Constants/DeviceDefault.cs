/*
 * Holds the default device credentials and the port numbers used for remote device access and for
 * the listening services for authentication, pull print, browser and network authentication.
 */
namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Constants
{
    public class DeviceDefault
    {
        public const string Password = "1234567812345678";
        public const string Username = "Admin";
        public const int RemoteDevicePort = 50003;
        public const int AuthListeningPort = 50004;
        public const int PullPrintListeningPort = 50006;
        public const int GeneralBrowserListeningPort = 50007;
        public const int NetAuthDeviceListeningPort = 50005;
    }
}

/*
 * Default device credentials and the port numbers for the remote device, authentication, pull
 * print and net-auth listeners.
 */
namespace Mps.Client.Mfp.Km.Commons.Constants
{
    public class DeviceDefault
    {
        public const string Password = "1234567812345678";
        public const string Username = "Admin";
        public const int RemoteDevicePort = 50003;
        public const int AuthListeningPort = 50004;

        public const int PullPrintListeningPort = 50006;
        public const int NetAuthDeviceListeningPort = 50005;

    }  
}

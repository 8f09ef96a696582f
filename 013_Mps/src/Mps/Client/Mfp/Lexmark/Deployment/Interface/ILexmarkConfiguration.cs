using ElteLix.Mps.Client.Mfp.Constants;

namespace ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface
{
    public interface ILexmarkConfiguration
    {
        void Save(ILexmarkDeviceSetupDetails deviceDetails);
        Vendor SetVendorName(string deviceMake);
    }
}

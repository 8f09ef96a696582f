using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;

namespace ElteLix.Mps.Client.Mfp.Canon.Deployment.Interface
{
    public interface ICanonConfiguration
    {
        void Save(string deviceHttpsAddress, ICanonDeviceSetupDetails deviceDetails, IEWSBrowser ewsBrowser);
    }
}

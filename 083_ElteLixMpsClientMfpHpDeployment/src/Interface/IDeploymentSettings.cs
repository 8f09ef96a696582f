/*
 * Contract for deployment settings that hold a device and an application server, with an
 * Initialize method and a settable Initialized flag.
 */
using ElteLix.Mfp.Utils.Oxpd.Implementation;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    public interface IDeploymentSettings
    {
        Device Device { get; set; }
        ApplicationServer ApplicationServer { get; set; }
        bool Initialized { get; set; }
        void Initialize();
    }
}

using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    /// <summary>
    /// Stores the details of the application's configuration xml file on the device.
    /// </summary>
    public class PullPrintProvisioningAppConfig : ApplicationConfiguration
    {
        /// <summary>
        /// Gets or sets value representing naming the application's configuration xml node.
        /// </summary>
        public string AppNode { get; set; }
    }
}

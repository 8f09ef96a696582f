using System.Collections.Generic;
using System.ServiceModel;
using mps.client.mfp.deployment.common.Implementation;

namespace Mps.Client.Mfp.Deployment
{
    /// <summary>
    /// The local deployment service the cloud connector forwards cloud commands to. The returned
    /// response only tells the outcome; the out result carries it with the device's error text.
    /// </summary>
    [ServiceContract]
    public interface IMfpDeployment
    {
        [OperationContract]
        GetBooleanResponse PreRequisites(Dictionary<string, string> setupDetails, out CheckPrerequisitesResult checkPrerequisitesResult);

        [OperationContract]
        GetBooleanResponse IsInstalled(Dictionary<string, string> setupDetails, out CheckInstallResult checkInstallResult);

        [OperationContract]
        GenericResponse Install(Dictionary<string, string> setupDetails, out InstallResult installResult);

        [OperationContract]
        GenericResponse Uninstall(Dictionary<string, string> setupDetails, out UninstallResult uninstallResult);
    }
}

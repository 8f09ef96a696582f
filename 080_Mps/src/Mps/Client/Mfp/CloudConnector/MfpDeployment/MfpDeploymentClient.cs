using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    /// <summary>
    /// Client of the local deployment service. The binding follows the address scheme (transport
    /// security for https), as the service host sets up its endpoint.
    /// </summary>
    public class MfpDeploymentClient : ClientBase<IMfpDeployment>, IMfpDeployment
    {
        public MfpDeploymentClient(string endpointConfigurationName, string remoteAddress)
            : base(new BasicHttpBinding(new Uri(remoteAddress).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None),
                new EndpointAddress(remoteAddress))
        {
            Endpoint.Name = endpointConfigurationName;
        }

        PreRequisitesResponse IMfpDeployment.PreRequisites(PreRequisitesRequest request) => Channel.PreRequisites(request);

        public Task<PreRequisitesResponse> PreRequisitesAsync(PreRequisitesRequest request) => Channel.PreRequisitesAsync(request);

        IsInstalledResponse IMfpDeployment.IsInstalled(IsInstalledRequest request) => Channel.IsInstalled(request);

        public Task<IsInstalledResponse> IsInstalledAsync(IsInstalledRequest request) => Channel.IsInstalledAsync(request);

        InstallResponse IMfpDeployment.Install(InstallRequest request) => Channel.Install(request);

        public Task<InstallResponse> InstallAsync(InstallRequest request) => Channel.InstallAsync(request);

        UninstallResponse IMfpDeployment.Uninstall(UninstallRequest request) => Channel.Uninstall(request);

        public Task<UninstallResponse> UninstallAsync(UninstallRequest request) => Channel.UninstallAsync(request);

        public GetBooleanResponse PreRequisites(Dictionary<string, string> setupDetails, out CheckPrerequisitesResult checkPrerequisitesResult)
        {
            var response = ((IMfpDeployment)this).PreRequisites(new PreRequisitesRequest(setupDetails));
            checkPrerequisitesResult = response.checkPrerequisitesResult;
            return response.PreRequisitesResult;
        }

        public GetBooleanResponse IsInstalled(Dictionary<string, string> setupDetails, out CheckInstallResult checkInstallResult)
        {
            var response = ((IMfpDeployment)this).IsInstalled(new IsInstalledRequest(setupDetails));
            checkInstallResult = response.checkInstallResult;
            return response.IsInstalledResult;
        }

        public GenericResponse Install(Dictionary<string, string> setupDetails, out InstallResult installResult)
        {
            var response = ((IMfpDeployment)this).Install(new InstallRequest(setupDetails));
            installResult = response.installResult1;
            return response.InstallResult;
        }

        public GenericResponse Uninstall(Dictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            var response = ((IMfpDeployment)this).Uninstall(new UninstallRequest(setupDetails));
            uninstallResult = response.uninstallResult1;
            return response.UninstallResult;
        }
    }
}

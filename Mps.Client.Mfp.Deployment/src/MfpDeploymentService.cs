using System;
using System.Collections.Generic;
using System.Linq;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Deployment
{
    /// <summary>
    /// Hands each request to the setup handler of the provider that supports the device make
    /// ("DeviceMake"). A missing provider, a handler without the check and a handler that throws
    /// all come back as a result that is not met/installed, with the reason in Error.
    /// </summary>
    public class MfpDeploymentService : IMfpDeployment
    {
        private const string DeviceMakeKey = "DeviceMake";

        private readonly IEnumerable<IVendorSpecificSetupProvider> _providers;
        private readonly ILogProvider _log;

        public MfpDeploymentService(IEnumerable<IVendorSpecificSetupProvider> providers, ILogProvider logProvider)
        {
            _providers = providers;
            _log = logProvider;
        }

        public GetBooleanResponse PreRequisites(Dictionary<string, string> setupDetails, out CheckPrerequisitesResult checkPrerequisitesResult)
        {
            checkPrerequisitesResult = Run(nameof(PreRequisites), setupDetails,
                handler => { Checker(handler, setupDetails).CheckPrerequisites(setupDetails, out var result); return result; },
                error => new CheckPrerequisitesResult { Error = error });
            return new GetBooleanResponse { Value = checkPrerequisitesResult.PrerequisitesMet };
        }

        public GetBooleanResponse IsInstalled(Dictionary<string, string> setupDetails, out CheckInstallResult checkInstallResult)
        {
            checkInstallResult = Run(nameof(IsInstalled), setupDetails,
                handler => { Checker(handler, setupDetails).CheckInstall(setupDetails, out var result); return result; },
                error => new CheckInstallResult { Error = error });
            return new GetBooleanResponse { Value = checkInstallResult.IsInstalled };
        }

        public GenericResponse Install(Dictionary<string, string> setupDetails, out InstallResult installResult)
        {
            installResult = Run(nameof(Install), setupDetails,
                handler => { handler.Install(setupDetails, out var result); return result; },
                error => new InstallResult { Error = error });
            return new GenericResponse { Success = installResult.IsInstalled };
        }

        public GenericResponse Uninstall(Dictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            uninstallResult = Run(nameof(Uninstall), setupDetails,
                handler => { handler.Uninstall(setupDetails, out var result); return result; },
                error => new UninstallResult { Error = error });
            return new GenericResponse { Success = uninstallResult.IsUninstalled };
        }

        private TResult Run<TResult>(string operation, IDictionary<string, string> setupDetails, Func<IDeviceSetupHandler, TResult> call, Func<string, TResult> failure)
        {
            try
            {
                var make = DeviceMake(setupDetails);
                var provider = _providers.FirstOrDefault(p => p.SupportsVendor(make));
                if (provider == null)
                {
                    throw new NotSupportedException($"No setup provider supports the device make '{make}'.");
                }

                _log.Deployment.Log(Vendor.Na, $"[{nameof(MfpDeploymentService)}.{operation}] dispatching to the '{make}' setup handler");
                return call(provider.GetVendorSpecificHandler());
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, $"[{nameof(MfpDeploymentService)}.{operation}] failed");
                return failure(e.Message);
            }
        }

        private static IDeviceSetupChecker Checker(IDeviceSetupHandler handler, IDictionary<string, string> setupDetails)
        {
            return handler as IDeviceSetupChecker
                ?? throw new NotSupportedException($"The setup handler for the device make '{DeviceMake(setupDetails)}' has no device checks.");
        }

        private static string DeviceMake(IDictionary<string, string> setupDetails)
        {
            return setupDetails != null && setupDetails.TryGetValue(DeviceMakeKey, out var make) && make != null ? make : "";
        }
    }
}

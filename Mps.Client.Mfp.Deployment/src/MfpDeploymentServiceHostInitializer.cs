using System;
using System.ServiceModel;
using Autofac;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Deployment
{
    /// <summary>
    /// Hosts MfpDeployment.svc at the deployment service address, where the cloud connector sends
    /// the cloud's deployment commands.
    /// </summary>
    public class MfpDeploymentServiceHostInitializer : ServiceHostInitializerBase<MfpDeploymentService, IMfpDeployment>
    {
        private readonly string _serviceAddress;
        private readonly ILogProvider _log;

        public MfpDeploymentServiceHostInitializer(ILifetimeScope lifetimeScope, IDeploymentEnvironment deploymentEnvironment, IGlobalErrorHandlerBehavior globalErrorHandlerBehavior, ILogProvider logProvider)
            : base(lifetimeScope, globalErrorHandlerBehavior)
        {
            _serviceAddress = deploymentEnvironment.DeploymentServiceAddress;
            _log = logProvider;
        }

        protected override ServiceHost CreateServiceHost()
        {
            var address = new Uri(_serviceAddress);
            var host = new ServiceHost(typeof(MfpDeploymentService), address);
            var security = address.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
            host.AddServiceEndpoint(typeof(IMfpDeployment), new BasicHttpBinding(security), "");
            return host;
        }

        protected override void TraceOpen()
        {
            _log.Deployment.Log(Vendor.Na, "Deployment service is started at: " + _serviceAddress);
        }

        protected override void TraceClose()
        {
            _log.Deployment.Log(Vendor.Na, "Deployment service at: " + _serviceAddress + " is now closed.");
        }
    }
}

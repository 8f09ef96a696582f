using System.Xml;
using Autofac;
using ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.EWS.Implementation;
using Mps.Client.Mfp.Lexmark.Deployment.Implementation;
using Mps.Client.Mfp.Lexmark.Deployment.Interface;
using mps.client.mfp.deployment.common.Interface;
using RestSharp;

namespace Mps.Client.Mfp.Lexmark.Deployment
{
    /// <summary>
    /// Registers the Lexmark setup provider and the EWS provisioning pieces it hands work to.
    /// </summary>
    public class LexmarkDeploymentAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<LexmarkDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>().InstancePerDependency();
            builder.RegisterType<LexmarkDeviceSetupHandler>().As<ILexmarkDeviceSetupHandler>().InstancePerDependency();
            builder.RegisterType<LexmarkDeviceSetupDetails>().As<ILexmarkDeviceSetupDetails>().InstancePerDependency();
            builder.RegisterType<LexmarkConfiguration>().As<ILexmarkConfiguration>().InstancePerDependency();
            builder.RegisterType<LexmarkEWSProvisioner>().As<ILexmarkProvisioner>().InstancePerDependency();
            builder.RegisterType<LexmarkEWS>().AsSelf().InstancePerDependency();
            builder.RegisterType<GenericResult>().AsSelf();
            builder.Register(ctx => new LexmarkDeploymentSettings(new XmlDocument())).As<ILexmarkDeploymentSettings>();
            builder.Register<System.Func<string, RestClient>>(ctx => url => new RestClient(url));
            builder.Register<System.Func<string, RestRequest>>(ctx => resource => new RestRequest(resource));
        }
    }
}

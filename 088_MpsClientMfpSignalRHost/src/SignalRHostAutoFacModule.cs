/*
 * Registers the SignalR host's components with Autofac: Web API controllers and hubs found in this
 * assembly, and the startup and app as singletons. One Transmitter singleton is exposed under all
 * four transmitter interfaces, so every consumer shares it. SignalRHostApp is built by a lambda,
 * so it receives the concrete SignalRHostWebEnvironment and the same SignalRHostStartup singleton
 * that is registered as IOwinWebAppStartup.
 */
using System.Reflection;
using Autofac;
using Autofac.Integration.SignalR;
using Autofac.Integration.WebApi;
using Mps.Client.Mfp.SignalRHost.Implementation;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

namespace Mps.Client.Mfp.SignalRHost
{
    public class SignalRHostAutoFacModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterApiControllers(typeof(SignalRHostAutoFacModule).Assembly);

            builder.RegisterType<SignalRHostWebEnvironment>().AsSelf();
            builder.RegisterType<SignalRHostStartup>().AsSelf().As<IOwinWebAppStartup>().SingleInstance();

            builder.RegisterHubs(typeof(SignalRHostAutoFacModule).Assembly);

            builder.Register(ctx => new SignalRHostApp(ctx.Resolve<SignalRHostWebEnvironment>(), ctx.Resolve<SignalRHostStartup>())).As<ISelfHostedWebApp>().SingleInstance();

            builder.RegisterType<Transmitter>().As<ICardReaderInitializationTransmitter>().As<ICardSwipeTransmitter>().As<IApplicationVersionTransmitter>().As<ISecurePrintFailoverForcedTransmitter>().SingleInstance();
            // The helper registers itself with the settings service in its constructor, so a
            // single instance keeps that registration from happening more than once.
            builder.RegisterType<SecurePrintFailoverForcedCommunicationHelper>().As<Mps.Client.Mfp.Service.Commons.Interfaces.ISettingsChangeSubscriber>().As<ISecurePrintFailoverForcedCommunicationHelper>().SingleInstance();
        }
    }
}

using Autofac;
using ElteLix.Mps.Client.Mfp.Xerox.ConvAuth.ErrorHandler;
using Mps.Client.Mfp.Xerox.Utils.SoapHelpers;

namespace ElteLix.Mps.Client.Mfp.Xerox.ConvAuth
{
    /// <summary>
    /// What the convenience authentication host needs; the host itself is found by the
    /// service's scan for service host initializers.
    /// </summary>
    public class ConvAuthAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ConvAuthService>().AsSelf().InstancePerDependency();
            builder.RegisterType<ConvAuthMessageInspectorBehavior>().As<IMessageInspectorBehavior>();
            builder.RegisterType<XeroxGlobalErrorHandlerBehavior>().As<IXeroxGlobalErrorHandlerBehavior>();
        }
    }
}

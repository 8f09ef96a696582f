/*
 * Configures a WCF ServiceHost for ConvAuthService by overriding hooks of
 * ServiceHostInitializerBase. The constructor reads the service address once from the Xerox
 * settings and keeps the injected message inspector. CreateServiceHost builds the host at that
 * address, and AddEndpointBehaviors adds the inspector to each endpoint it is given. The trace
 * hooks write the same address to the console.
 */
using System;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Description;
using Autofac;

using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Mps.Client.Mfp.Xerox.Utils.SoapHelpers;

namespace ElteLix.Mps.Client.Mfp.Xerox.ConvAuth
{
    public class ConvAuthServiceHostInitializer : ServiceHostInitializerBase<ConvAuthService, SmartAuthenticationServerPort>
    {
        private readonly string _serviceAddress;

         private readonly IMessageInspectorBehavior _messageInspector;

         public ConvAuthServiceHostInitializer(ILifetimeScope lifetimeScope, 
                                              IXeroxEnvironment environmentService,
                                              IMessageInspectorBehavior messageInspector,
                                              ErrorHandler.IXeroxGlobalErrorHandlerBehavior globalErrorHandlerBehavior,
                                              IXeroxSetting xeroxSetting
            )
            : base(lifetimeScope, globalErrorHandlerBehavior)
        {

            // The address is read once here, so a later change to the setting does not reach an
            // initializer that has already been built.
            _serviceAddress = xeroxSetting.ConvAuthServiceAddress;


             
             _messageInspector = messageInspector;
         }

         protected override ServiceHost CreateServiceHost()
        {
             // The Uri constructor throws if the configured address is null or not an absolute
             // URI, so a bad setting fails here and no host is created.
             ServiceHost host = new ServiceHost(
                 typeof(ConvAuthService), new Uri(_serviceAddress));

             return host;
        }

         // Every endpoint gets the inspector, the default one added when none are configured too.
         protected override void AddEndpointBehaviors(ServiceEndpoint endpoint)
         {
             // The base call comes first so whatever behaviors it adds stay in place, and the
             // inspector is appended after them.
             base.AddEndpointBehaviors(endpoint);
             endpoint.EndpointBehaviors.Add(_messageInspector);
         }

         protected override void TraceOpen()
        {
             Console.WriteLine("Service is started at: " + _serviceAddress);
        }

         protected override void TraceClose()
         {
             Console.WriteLine("Service at: " + _serviceAddress + " is now closed.");
         }
    }
}

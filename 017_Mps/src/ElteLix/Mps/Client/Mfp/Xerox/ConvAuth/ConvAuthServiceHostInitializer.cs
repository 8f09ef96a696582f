using System;
using System.Security;
using System.ServiceModel;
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

            // The address is read only once, here. A later change to the setting needs a new
            // initializer to take effect.
            _serviceAddress = xeroxSetting.ConvAuthServiceAddress;


             
             _messageInspector = messageInspector;
         }

         protected override ServiceHost CreateServiceHost()
        {
             // This throws if the address is null or is not an absolute URI. The constructor also
             // loads the endpoints declared in the configuration file.
             ServiceHost host = new ServiceHost(
                 typeof(ConvAuthService), new Uri(_serviceAddress));

			 // Only endpoints present at this point get the inspector. Endpoints added later,
			 // including defaults added on opening when none are configured, run without it.
			 foreach(var item in host.Description.Endpoints)
			 {
				item.EndpointBehaviors.Add(_messageInspector);
			 }

             return host;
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

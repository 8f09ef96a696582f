/*
 * Hosts AccountingService as a WCF service through the shared ServiceHostInitializerBase, exposed
 * under the JobLimitsDeviceClientPort contract. The listening address comes from the Xerox
 * settings and is written to the console when the host opens and when it closes.
 */
using Autofac;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Xerox.Utils;
using System;
using System.ServiceModel;

namespace Mps.Client.Mfp.Xerox.Accounting
{
    public class AccountingServiceHostInitializer
        : ServiceHostInitializerBase<AccountingService, JobLimitsDeviceClientPort>
    {
        private readonly string _serviceAddress;

        public AccountingServiceHostInitializer(
              ILifetimeScope lifetimeScope, Mps.Client.Mfp.Xerox.Utils.Interface.IXeroxSetting environmentService, IGlobalErrorHandlerBehavior globalErrorHandlerBehavior) 
            : base(lifetimeScope, globalErrorHandlerBehavior)
        {
            // Read once here, so changing the setting later has no effect on a host that already
            // exists.
            _serviceAddress = environmentService.AccountingServiceAddress;
        }

        protected override ServiceHost CreateServiceHost()
        {
            // The configured string becomes the only base address, and new Uri throws if it is not
            // a valid absolute URI.
            return new ServiceHost(typeof(AccountingService), new[] { new Uri(_serviceAddress) });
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

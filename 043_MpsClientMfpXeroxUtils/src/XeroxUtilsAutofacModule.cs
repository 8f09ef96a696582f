/*
 * Registers the Xerox utility services with Autofac. A registered SNMP client factory takes an
 * address and password and builds an SnmpClient. It hands that client a helper factory that fills
 * in the environment and logger, both resolved from the container when the client factory is
 * built. Settings are one shared instance.
 */
using System;
using Autofac;
using Autofac.Builder;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Mps.Client.Mfp.Xerox.Utils.Implementation;

namespace Mps.Client.Mfp.Xerox.Utils
{
    public class XeroxUtilsAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.Register<Func<string, string, ISnmpClient>>(ctx =>
            {
                var xeroxSetting = ctx.Resolve<IXeroxEnvironment>();
                var logger = ctx.Resolve<ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider>();
                var snmpHelperFactory = ctx.Resolve<Func<string, string, IXeroxEnvironment, ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider, ISnmpHelper>>();
                
                // Each call builds a new SnmpClient. The inner delegate narrows the four-argument
                // helper factory to address and password.
                return (ip, pass) => new SnmpClient(logger, ip, pass, (deviceAddress, password) => snmpHelperFactory(deviceAddress, password, xeroxSetting, logger));
            });

            builder.Register<Func<string, string, IXeroxEnvironment, ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider, ISnmpHelper>>(ctx =>
            {
                var xeroxSetting = ctx.Resolve<IXeroxSetting>();
                
                // Create gets the caller's environment and logger, plus the IXeroxSetting resolved
                // once when this delegate was built.
                return (deviceAddress, pass, setting, logger) => SnmpHelperFactory.Create(deviceAddress, pass, setting, logger, xeroxSetting);
            });

            builder.RegisterType<Implementation.XeroxSetting.XeroxSetting>().As<IXeroxSetting>().SingleInstance();
            // No lifetime is given here, so each resolution creates a new helper.
            builder.RegisterType<BeaconConversionHelper>().As<IBeaconConversionHelper>();
            builder.RegisterType<ScannedFileHelper>().As<IScannedFileHelper>();
        }
    }
}

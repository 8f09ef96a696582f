/*
 * Registers the accessories service types with Autofac, binding each implementation to its
 * interface.
 */
using Autofac;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;
using OXPd.Service.Accessories;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService
{
	public class AccessoriesServiceAutofacModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			// The callback handler gets a new instance per resolution; the HID report processor,
			// USB unwrapper, reader detector, card data parser and supported-card list are shared
			// singletons.
			builder.RegisterType<AccessoriesCallbackHandler>().As<IAccessoriesServiceCallback>().InstancePerDependency();
			builder.RegisterType<HidReportProcessor>().As<IHidReportProcessor>().SingleInstance();
			builder.RegisterType<UsbUnwrapper>().As<IUsbUnwrapper>().SingleInstance();
			builder.RegisterType<Mfp24ReaderDetector>().As<IMfp24ReaderDetector>().SingleInstance();
			builder.RegisterType<CardDataParser>().As<ICardDataParser>().SingleInstance();
			// Registrations without a lifetime call use Autofac's default of a new instance per
			// resolution, so every component that depends on one of these gets its own copy, with
			// its own CardDatabase state.
			builder.RegisterType<CardIdTranslator>().As<ICardIdTranslator>();
			builder.RegisterType<CardDatabase>().As<ICardDatabase>();
			builder.RegisterType<CardReaderInitializationHandler>().As<ICardReaderInitializationHandler>();
			builder.RegisterType<DefaultCardDecodeSettingsProvider>().As<IDefaultCardDecodeSettingsProvider>();
			builder.RegisterType<Mfp24SupportedCards>().As<IMfp24SupportedCards>().SingleInstance();
		}
	}
}

/*
 * Registers with Autofac what the HP callback operation web API needs: its controllers,
 * environment, OWIN startup and self-hosted app, plus the authentication and authorization agent
 * services and the session and prompt types. The startup and the app are built by factory lambdas
 * and kept as single instances, so the one app receives the one startup. Every other registration
 * gives a new object on each resolve.
 */
using Autofac;
using Autofac.Integration.WebApi;
using Microsoft.Owin.Hosting;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.MpsClientMfpDeviceAuthCommon.Implementation;
using Evritro.MpsClientMfpDeviceAuthCommon.Interface;
using Evritro.MpsClientMfpHpDeviceAuth.Authentication.Implementation;
using Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface;
using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;
using Evritro.MpsClientMfpLibCommons.Commons.Implementation;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthenticationService;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthorizationService;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Implementation;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Web.Commons.Middleware;
using System.Web.Http;
using System.Reflection;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using System;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using OXPd.Service.AuthenticationAgent;
using OXPd.Service.AuthorizationAgent;
using Module = Autofac.Module;
using ICustomerContextHelper = Evritro.MpsClientMfpLibCommons.Commons.Interface.ICustomerContextHelper;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services
{
	public class AuthenticationAutofacModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			// Scans the assembly holding HpCallbackOperationWebApiApp for Web API controllers, so
			// a controller added there is registered without being listed here.
			builder.RegisterApiControllers(Assembly.GetAssembly(typeof(HpCallbackOperationWebApiApp)));

			builder.RegisterType<HpCallbackOperationWebEnvironment>()
				.AsSelf()
				.As<IHpCallbackOperationWebEnvironment>();

			builder.Register(ctx =>
			{
				// The version handler is always first, and the throttling handler is appended only
				// when enabled. Both resolved services are cast to DelegatingHandler, so an
				// implementation that is not one throws InvalidCastException at resolve time.
				var handlers = new System.Collections.Generic.List<System.Net.Http.DelegatingHandler>
				{
					(System.Net.Http.DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>()
				};

				// The flag is read once, when the singleton startup is first built, so a later
				// change does not affect this instance.
				if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled)
				{
					handlers.Add((System.Net.Http.DelegatingHandler)ctx.Resolve<IWebApiThrottlingHandler>());
				}

				return new HpCallbackOperationWebApiStartup(handlers);
			})
				.AsSelf().As<IOwinWebAppStartup>()
				.SingleInstance();

			builder.RegisterType<HttpConfiguration>().AsSelf();

			// Resolves the concrete environment and startup types, which works because both
			// registrations include AsSelf. The Func turns the web address into StartOptions when
			// Start runs.
			builder.Register(ctx => new HpCallbackOperationWebApiApp(
				ctx.Resolve<HpCallbackOperationWebEnvironment>(),
				ctx.Resolve<ISecurePullPrintEnvironment>(),
				ctx.Resolve<HpCallbackOperationWebApiStartup>(),
				ctx.Resolve<HttpConfiguration>(),
				ctx.Resolve<Func<string, StartOptions>> ()))
				.As<ISelfHostedWebApp>()
				.SingleInstance();

			builder.RegisterType<HpCallbackOperationService>()
				.As<IHpCallbackOperationService>()
				.InstancePerDependency();

			builder.RegisterType<CompressionSettings>().AsSelf();

			builder.RegisterType<OwinCompression>().AsSelf();

			builder.RegisterType<AuthenticationAgentService>().As<IAuthenticationAgentService>().InstancePerDependency();
			builder.RegisterType<AuthorizationAgentService>().As<IAuthorizationAgentService>().InstancePerDependency();
			builder.RegisterType<WcfRequestDataResolver>().As<IWcfRequestDataResolver>();

			// These types are registered only as themselves, so consumers must ask for the
			// concrete classes.
			builder.RegisterType<CallbackOperation>().As<CallbackOperation>();
			builder.RegisterType<ServiceOperation>().As<ServiceOperation>();
			builder.RegisterType<CallbackRequestResponse>().As<CallbackRequestResponse>();

			#region pwg-auth2

			// None of these types gets a lifetime, so each resolve creates a new agent, session or
			// prompt object.
			builder.RegisterType<AuthenticationAgent>().As<IAuthenticationAgent>();
			builder.RegisterType<PromptResultProvider>().As<IPromptResultProvider>();
			builder.RegisterType<Session>().As<ISession>();
			builder.RegisterType<SessionDetail>().As<ISessionDetail>();
			builder.RegisterType<PromptDetail>().As<IPromptDetail>();
			builder.RegisterType<CustomerContextHelper>().As<ICustomerContextHelper>(); 

			#endregion
		}
	}
}

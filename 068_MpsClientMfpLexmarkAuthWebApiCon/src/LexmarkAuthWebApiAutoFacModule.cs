using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using Autofac;
using Autofac.Integration.WebApi;
using Mps.Client.Mfp.Lexmark.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Lexmark.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Lexmark.Auth.WebApi
{
    /// <summary>
    /// Controllers, web environment and the self-hosted app of the Lexmark auth API.
    /// </summary>
    public class LexmarkAuthWebApiAutoFacModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterApiControllers(Assembly.GetAssembly(typeof(LexmarkAuthWebApiApp)));
            builder.RegisterType<LexmarkWebEnvironment>().As<ILexmarkWebEnvironment>().AsSelf();

            builder.Register(ctx =>
                {
                    var handlers = new List<DelegatingHandler> { (DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>() };

                    // The device's attestation token is checked as the other vendors' APIs check it.
                    var attestationTokenValidationVerification = ctx.Resolve<IAttestationTokenValidationSettings>().PreCheckAssetTokenValidationRequirement();
                    if (attestationTokenValidationVerification == AttestationTokenValidationRequirement.Always)
                    {
                        handlers.Add((DelegatingHandler)ctx.Resolve<Func<string, IWebApiAttestationTokenHandler>>()("/lexmark/api/authSession/"));
                    }
                    else if (attestationTokenValidationVerification == AttestationTokenValidationRequirement.DetermineAtRuntime)
                    {
                        handlers.Add((DelegatingHandler)ctx.Resolve<Func<string, IConditionalWebApiAttestationTokenHandler>>()("/lexmark/api/authSession/"));
                    }

                    return new LexmarkAuthWebApiStartup(handlers);
                })
                .AsSelf()
                .SingleInstance();

            builder.Register(ctx =>
                    new LexmarkAuthWebApiApp(ctx.Resolve<LexmarkWebEnvironment>(), ctx.Resolve<ISecurePullPrintEnvironment>(),
                        ctx.Resolve<LexmarkAuthWebApiStartup>()))
                .As<ISelfHostedWebApp>()
                .SingleInstance();
        }
    }
}

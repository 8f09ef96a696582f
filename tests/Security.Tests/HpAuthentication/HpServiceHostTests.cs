using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthenticationService;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using OXPd.Service.AuthenticationAgent;
using Security.Tests.Deployment;
using Security.Tests.HpAuth;
using Xunit;

namespace Security.Tests.HpAuthentication
{
    /// <summary>
    /// The HP agents' WCF hosts, opened by their own initializers as the start finds them, on the
    /// port the HP web apps already listen on; a device calls them over SOAP.
    /// </summary>
    public class HpServiceHostTests
    {
        private sealed class Attestation : IAttestationTokenValidationSettings
        {
            public bool Required { get; set; }
            public AttestationTokenValidationRequirement PreCheckAssetTokenValidationRequirement() => AttestationTokenValidationRequirement.DetermineAtRuntime;
            public Task<bool> CheckIsAssetTokenValidationRequiredAsync() => Task.FromResult(Required);
            public string IdentityServiceUri => "http://127.0.0.1:9/";
        }

        [Fact]
        public void A_device_call_reaches_the_authentication_agent_and_one_without_its_attestation_token_is_refused_with_a_fault()
        {
            var attestation = new Attestation();
            using (var site = new HpSite(b =>
                   {
                       b.RegisterInstance(new PendingCardLogin()).As<ICardEventActions>();
                       b.RegisterInstance(attestation).As<IAttestationTokenValidationSettings>();
                       b.Register(c => new System.Net.Http.HttpClientHandler());
                       DeploymentHost.RegisterServiceHosts(b, typeof(AuthenticationServiceHostInitializer).Assembly);
                   }, modules: new AuthenticationAutofacModule()))
            {
                foreach (var host in site.Resolve<IEnumerable<IServiceHostInitializer>>())
                {
                    host.Initialize();
                }
                var assetId = Guid.NewGuid();
                var contextId = HpAuthenticationTests.ContextId(site, assetId);
                HpAuthenticationTests.SignedInSession(site, assetId);
                var device = new ChannelFactory<IAuthenticationAgentService>(new BasicHttpBinding(), site.Environment.AuthenticationServiceAddress).CreateChannel();

                var answer = device.GetPrePromptResult("auth-1", "en-US", contextId);
                attestation.Required = true;
                var refused = Assert.Throws<FaultException>(() => device.GetPrePromptResult("auth-1", "en-US", contextId));

                Assert.Equal(PrePromptResultCode.SuccessHideLoginPrompt, answer.resultCode);
                Assert.Equal("token-of-ann", answer.opaqueAuthenticationToken);
                Assert.Equal("Something went wrong internally.", refused.Message);
            }
        }
    }
}

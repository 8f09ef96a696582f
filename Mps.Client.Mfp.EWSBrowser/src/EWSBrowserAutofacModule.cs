using System;
using Autofac;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using OpenQA.Selenium.Chrome;

namespace ElteLix.Mps.Client.Mfp.EWSBrowser
{
    /// <summary>
    /// One headless Chrome EWS browser per lifetime scope (a provisioning run).
    /// </summary>
    public class EWSBrowserAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.Register(ctx =>
                {
                    var driverPath = ctx.Resolve<IDeploymentEnvironment>().ChromeDriverPath;
                    return new Implementation.EWSBrowser(() =>
                    {
                        var options = new ChromeOptions();
                        options.AddArguments("headless", "ignore-certificate-errors");
                        return Implementation.EWSBrowser.StartChrome(driverPath, options);
                    }, TimeSpan.FromSeconds(30));
                })
                .As<IEWSBrowser>()
                .InstancePerLifetimeScope();
        }
    }
}

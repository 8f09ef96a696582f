using System;
using Autofac;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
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
            builder.Register(ctx => new Implementation.EWSBrowser(() =>
                {
                    var options = new ChromeOptions();
                    options.AddArguments("headless", "ignore-certificate-errors");
                    return new ChromeDriver(options);
                }, TimeSpan.FromSeconds(30)))
                .As<IEWSBrowser>()
                .InstancePerLifetimeScope();
        }
    }
}

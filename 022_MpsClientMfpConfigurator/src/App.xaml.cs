/*
 * Starts the WPF application. It builds a dependency injection container, routes Microsoft logging
 * to Serilog and opens the main window on the home screen. Services and MainViewModel are
 * singletons, while the feature view models are transient. The provider is published first and
 * logging configured next. Only then are the main view model, navigation service and view model
 * factory resolved to show the first screen; on exit Serilog is flushed before base shutdown.
 */
using Mps.Client.Mfp.Configurator.Assets.Themes;
using Mps.Client.Mfp.Configurator.Logging;
using Mps.Client.Mfp.Configurator.Services;
using Mps.Client.Mfp.Configurator.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using Serilog;
using System.Reflection;
using System.Windows;
using System.IO.Abstractions;
using SslCertBinding.Net;

namespace Mps.Client.Mfp.Configurator
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Assigned once in OnStartup; reading it earlier yields null, since the null! initializer
        /// only silences nullable warnings.
        /// </summary>
        public static IServiceProvider ServiceProvider { get; private set; } = null!;

        protected override void OnStartup(StartupEventArgs startupEventArgs)
        {
            base.OnStartup(startupEventArgs);
            var services = new ServiceCollection();
            // With a null logger, events go to Serilog's static Log.Logger, and dispose: true lets
            // the provider dispose that logger when the container is disposed.
            services.AddLogging(builder =>
            {
                // Clear default providers (Console/Debug)
                builder.ClearProviders();
                // Route Microsoft.Extensions.Logging -> Serilog
                builder.AddSerilog(null, dispose: true);
            });

            // Add Services
            services.AddSingleton<ITheme, Theme>();
            services.AddSingleton<IThemeProvider, ThemeProvider>();
            services.AddSingleton<IFileSystem, FileSystem>();
            services.AddSingleton<IConfigurationReader, ConfigurationReader>();
            services.AddSingleton<ICertificateStoreService, CertificateStoreService>();
            services.AddSingleton<ICertificateBindingService, CertificateBindingService>();
            services.AddSingleton<IFixCertificateService, FixCertificateService>();
            services.AddSingleton<ICertificateManager, CertificateManager>();
            services.AddSingleton<IProcessRunner, ProcessRunner>();
            services.AddSingleton<ICertificateBindingConfiguration, CertificateBindingConfiguration>();
            services.AddSingleton<INavigationService, NavigationService>();
            services.AddSingleton<IX509StoreFactory, X509StoreFactory>();
            services.AddSingleton<IX509StoreWrapper, X509StoreWrapper>();
            services.AddSingleton<IAppFileSystem, AppFileSystem>();
            services.AddSingleton<ICertificateRetrievalService, CertificateRetrievalService>();
            services.AddSingleton<IDialogService, DialogService>();
            services.AddSingleton<ICertificateActionService, CertificateActionService>();
            services.AddSingleton<IInstallationPathProvider, InstallationPathProvider>();

            // Add Home Screen Feature ViewModels
            services.AddTransient<HomeScreenViewModel>();
            // Transient registrations give every resolution from the container a fresh view model,
            // so no screen state is shared between resolutions.
            services.AddTransient<FixCertificateViewModel>();
            services.AddTransient<BindNewCertificateViewModel>();

            // Add New Certificate Feature ViewModels
            services.AddTransient<CreateNewCertificateViewModel>();

            // Add supporting view models
            services.AddSingleton<MainViewModel>();
            services.AddSingleton<IViewModelFactory, ViewModelFactory>();

            // Build service provider
            var serviceProvider = services.BuildServiceProvider();
            ServiceProvider = serviceProvider;

            // Logging must be set up before usage anywhere.
            LoggingConfigurator.Configure(serviceProvider.GetRequiredService<IInstallationPathProvider>());

            // These calls rely on LoggingConfigurator.Configure having run just above; the
            // separator marks the start of each run in the log.
            Log.Information("----------------------------------------------------------");
            Log.Information(Assembly.GetExecutingAssembly().GetName().Name + " starting...");

            var viewModel = serviceProvider.GetRequiredService<MainViewModel>();
            var navService = serviceProvider.GetRequiredService<INavigationService>();
            var vmFactory = serviceProvider.GetRequiredService<IViewModelFactory>();

            // The home view model is built and handed to navigation before any window exists.
            var homeScreenViewModel = vmFactory.Create<HomeScreenViewModel>();
            navService.NavigateTo(homeScreenViewModel);

            // The object initializer runs after the MainWindow constructor, so this
            // container-resolved MainViewModel replaces the instance the constructor assigns.
            var window = new MainWindow { DataContext = viewModel };
            window.Show();
        }

        /// <summary>
        /// Flushing before base.OnExit lets buffered Serilog events reach their sinks during normal
        /// shutdown.
        /// </summary>
        protected override void OnExit(ExitEventArgs exitEventArgs)
        {
            Log.CloseAndFlush();   // <-- important: flush pending logs
            base.OnExit(exitEventArgs);
        }
    }

}

using Mps.Client.Mfp.Configurator.Services;
using Serilog;

namespace Mps.Client.Mfp.Configurator.Logging
{
    /// <summary>Sets up the Serilog logger that Microsoft.Extensions.Logging writes to.</summary>
    public static class LoggingConfigurator
    {
        public static void Configure(IInstallationPathProvider installationPathProvider)
        {
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Debug()
                .WriteTo.File(
                    Path.Combine(installationPathProvider.GetLogsPath(), "Mps.Client.Mfp.Configurator-.log"),
                    rollingInterval: RollingInterval.Day,
                    retainedFileCountLimit: 30)
                .CreateLogger();
        }
    }
}

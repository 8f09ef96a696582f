using System.Diagnostics;
using Microsoft.Extensions.Logging;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>Runs a program without a window and returns its standard output.</summary>
    public class ProcessRunner : IProcessRunner
    {
        private readonly ILogger<ProcessRunner> _logger;

        public ProcessRunner(ILogger<ProcessRunner> logger)
        {
            _logger = logger;
        }

        public string Run(string fileName, string arguments)
        {
            var startInfo = new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            using var process = Process.Start(startInfo)!;
            var errorTask = process.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            if (process.ExitCode != 0)
            {
                _logger.LogWarning("[{Class}.{Method}] {FileName} exited with code {ExitCode}: {Error}",
                    nameof(ProcessRunner), nameof(Run), fileName, process.ExitCode, errorTask.Result.Trim());
            }

            return output;
        }
    }
}

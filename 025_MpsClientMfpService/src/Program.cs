using System;
using System.ServiceProcess;
using System.Threading;

namespace Mps.Client.Mfp.Service
{
    public static class Program
    {
        public static void Main()
        {
            // Relative folders in the .config (appdata, install, Canon settings) are the exe's folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (!Environment.UserInteractive && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                ServiceBase.Run(new SiteService());
                return;
            }

            using (var bootstrapper = new ServiceBootstrapper())
            {
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                // Mono ends the process on SIGTERM without ProcessExit; its Mono.Posix UnixSignal lets the wait see it.
                var signal = Type.GetType("Mono.Unix.UnixSignal, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
                if (signal != null)
                {
                    var sigterm = (WaitHandle)Activator.CreateInstance(signal, Enum.Parse(signal.Assembly.GetType("Mono.Unix.Native.Signum"), "SIGTERM"));
                    new Thread(() => { sigterm.WaitOne(); stop.Set(); }) { IsBackground = true }.Start();
                }
                new Thread(() => { Console.In.ReadLine(); stop.Set(); }) { IsBackground = true }.Start();
                bootstrapper.Start();
                stop.Wait();
                bootstrapper.Stop();
            }
        }

        private class SiteService : ServiceBase
        {
            private ServiceBootstrapper _bootstrapper;

            protected override void OnStart(string[] args)
            {
                _bootstrapper = new ServiceBootstrapper();
                _bootstrapper.Start();
            }

            protected override void OnStop()
            {
                _bootstrapper.Stop();
                _bootstrapper.Dispose();
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Security.Tests.WebHost
{
    /// <summary>
    /// A share "scans" of Debian's smbd for one test: its config, state and share folder in a temp folder, the samba user
    /// root with a password of its own, on port 445 (fixed by the SMB client) of a loopback address of its own, so runs
    /// side by side don't meet. Needs root and samba (CI has both): without them, or with 445 taken on that address
    /// (e.g. an smbd on every address), the test fails here.
    /// </summary>
    internal sealed class SambaShare : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "samba-" + Guid.NewGuid().ToString("N"));
        private readonly Process _smbd;

        public SambaShare()
        {
            var random = new Random();
            Address = $"127.{random.Next(1, 255)}.{random.Next(0, 256)}.{random.Next(1, 255)}";
            var probe = new TcpListener(IPAddress.Parse(Address), 445);
            probe.Start();
            probe.Stop();

            Directory.CreateDirectory(Folder);
            Directory.CreateDirectory(Path.Combine(_root, "state"));
            var config = Path.Combine(_root, "smb.conf");
            File.WriteAllText(config, $@"[global]
server role = standalone server
interfaces = {Address}/8
bind interfaces only = yes
smb ports = 445
disable netbios = yes
map to guest = never
load printers = no
printcap name = /dev/null
passdb backend = tdbsam:{_root}/state/passdb.tdb
private dir = {_root}/state
lock directory = {_root}/state
state directory = {_root}/state
cache directory = {_root}/state
pid directory = {_root}/state
ncalrpc dir = {_root}/state/ncalrpc
log file = {_root}/state/log.%m
[scans]
path = {Folder}
read only = no
");
            var smbpasswd = Process.Start(new ProcessStartInfo("smbpasswd", $"-c {config} -a -s root") { UseShellExecute = false, RedirectStandardInput = true });
            smbpasswd.StandardInput.Write(Password + "\n" + Password + "\n");
            smbpasswd.StandardInput.Close();
            smbpasswd.WaitForExit();
            if (smbpasswd.ExitCode != 0) throw new InvalidOperationException("smbpasswd could not add the samba user root");

            // Not redirected: see SignalRHost's RedisServer.
            _smbd = Process.Start(new ProcessStartInfo("/usr/sbin/smbd", $"-F -s {config} -l {_root}/state") { UseShellExecute = false });
            for (var i = 0; i < 200 && !_smbd.HasExited; i++)
            {
                try
                {
                    using (new TcpClient(Address, 445)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            Dispose();
            throw new InvalidOperationException("smbd did not start on " + Address + ":445; see " + _root + "/state");
        }

        public string Address { get; }

        public string Folder => Path.Combine(_root, "scans");

        public string Password { get; } = "Pw-" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public void Dispose()
        {
            // smbd ends its own process group (its children) on SIGTERM.
            if (!_smbd.HasExited) Process.Start("kill", "-TERM " + _smbd.Id).WaitForExit();
            if (!_smbd.WaitForExit(10000)) _smbd.Kill();
            try
            {
                Directory.Delete(_root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}

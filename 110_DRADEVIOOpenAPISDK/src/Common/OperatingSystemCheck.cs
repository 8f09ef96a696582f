/*
 * Identifies the operating system. Windows variants come straight from
 * Environment.OSVersion.Platform; on any other platform it runs "uname -s" and matches the kernel
 * name it prints. Nothing is cached, so every GetOS call on a non-Windows system starts a new
 * uname process.
 */
using System;

namespace DRADEVIO.OpenAPISDK.Common
{
    /// <summary>
    /// オペレーションシステムをチェックするクラス.
    /// </summary>
    public class OperatingSystemCheck
    {
        /// <summary>
        /// 列挙子
        /// </summary>
        public enum EnumOperatingSystem : int { Unknown = 0, Win32NT, WinCE, Win32Windows, Win32S, Linux,Darwin }
        /// <summary>
        /// オペレーションシステムを返します。
        /// </summary>
        /// <returns></returns>
        public static EnumOperatingSystem GetOS()
        {
            OperatingSystem osInfo = System.Environment.OSVersion;
            switch (osInfo.Platform)
            {
                case PlatformID.Win32NT: return EnumOperatingSystem.Win32NT;
                case PlatformID.WinCE: return EnumOperatingSystem.WinCE;
                case PlatformID.Win32Windows: return EnumOperatingSystem.Win32Windows;
                case PlatformID.Win32S: return EnumOperatingSystem.Win32S;
            }

            // Reached for any platform other than the four Windows IDs above.
            var kernelName = DiscoverUnixKernel();

            switch (kernelName)
            {
                // A null kernel name, returned when uname could not be run, matches neither case
                // and gives Unknown.
                case "Linux": return EnumOperatingSystem.Linux;
                case "Darwin": return EnumOperatingSystem.Darwin;
            }

            return EnumOperatingSystem.Unknown;
        }

        static string DiscoverUnixKernel()
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            // flag "-s" means show kernel name
            psi.Arguments = "-s";
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.UseShellExecute = false;

            // Each path is tried in turn. Any exception moves on to the next path, whether the
            // file is missing or the output is empty so that ReadLine returns null and Trim
            // throws.
            foreach (var path in new[] { "/usr/bin/uname", "/bin/uname" })
            {
                string kernelName;
                try
                {
                    psi.FileName = path;
                    var proc = System.Diagnostics.Process.Start(psi);
                    var standardOutput = proc.StandardOutput;
                    // Only the first line of output is read, with surrounding whitespace trimmed.
                    kernelName = standardOutput.ReadLine().Trim();
                }
                catch
                {
                    continue;
                }
                return kernelName;
            }

            // Both uname locations failed.
            return null;
        }

    }
}

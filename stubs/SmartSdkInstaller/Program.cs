// Stand-in for the Ricoh smart-SDK installer run by its bundled JRE (smartsdk-installer\jre\bin\java.exe -jar smartsdk-installer.jar ...): checks the administrator password against the printer's and records installs per printer address; no printer is contacted.
//
// Run as the Ricoh setup handler runs it (its working folder is smartsdk-installer beside the service):
//   mono smartsdk-installer/jre/bin/java.exe -jar smartsdk-installer.jar install-servlet ADDRESS AUTH
//   ... install-apps ADDRESS AUTH TARGET DEVICE_ID SITE_URL PULL_PRINT_URL WORKFLOW NON_EXIST_USER|SECRET [CERTIFICATE...]
//   ... uninstall ADDRESS AUTH TARGET
// AUTH is Base64(user):Base64(password):Base64(remote password). Any address is a printer of this stand-in: its
// administrator password is the line password=<password> of printer.txt in the working folder, and what is installed
// on each is kept in installed.txt there (address, what, details), one line each.
// Exit codes as the handler reads them: 0 done, 1 invalid arguments (or no printer.txt), 2 invalid credentials (the
// printer refuses the password), 6 install failed (no servlet on the printer), 7 uninstall failed (the application is
// not installed there).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SmartSdkInstaller
{
    public static class Program
    {
        private const string Records = "installed.txt";
        private const string Printer = "printer.txt";
        private const string Servlet = "servlet";

        public static int Main(string[] args)
        {
            if (args.Length < 5 || args[0] != "-jar" || Path.GetFileName(args[1]) != "smartsdk-installer.jar")
            {
                Console.Error.WriteLine("usage: -jar smartsdk-installer.jar install-servlet|install-apps|uninstall ADDRESS AUTH [ARGUMENTS...]");
                return 1;
            }
            string action = args[2], address = args[3];
            string user, password;
            try
            {
                var auth = args[4].Split(':').Select(part => Encoding.UTF8.GetString(Convert.FromBase64String(part))).ToArray();
                if (auth.Length != 3) throw new FormatException("three parts expected");
                user = auth[0];
                password = auth[1];
            }
            catch (FormatException e)
            {
                Console.Error.WriteLine("invalid credentials argument: " + e.Message);
                return 1;
            }

            var printerPassword = File.Exists(Printer)
                ? File.ReadAllLines(Printer).Where(l => l.StartsWith("password=")).Select(l => l.Substring("password=".Length)).FirstOrDefault()
                : null;
            if (printerPassword == null)
            {
                Console.Error.WriteLine($"no printer: {Printer} in the working folder needs the line password=<administrator password>");
                return 1;
            }
            if (password != printerPassword)
            {
                Console.Error.WriteLine($"{address} refused the administrator password of {user}");
                return 2;
            }

            var lines = File.Exists(Records) ? File.ReadAllLines(Records).ToList() : new List<string>();
            bool Has(string what) => lines.Any(l => l.Split('\t')[0] == address && l.Split('\t')[1] == what);
            void Remove(string what) => lines.RemoveAll(l => l.Split('\t')[0] == address && l.Split('\t')[1] == what);

            switch (action)
            {
                case "install-servlet":
                    Remove(Servlet);
                    lines.Add($"{address}\t{Servlet}\tinstalled by {user}");
                    Console.WriteLine($"RXSP servlet installed on {address}; the printer rebooted");
                    break;
                case "install-apps":
                    if (args.Length < 11)
                    {
                        Console.Error.WriteLine("install-apps needs TARGET DEVICE_ID SITE_URL PULL_PRINT_URL WORKFLOW NON_EXIST_USER|SECRET");
                        return 1;
                    }
                    if (!Has(Servlet))
                    {
                        Console.Error.WriteLine($"no RXSP servlet on {address}: install-servlet first");
                        return 6;
                    }
                    var missing = args.Skip(11).FirstOrDefault(certificate => !File.Exists(certificate));
                    if (missing != null)
                    {
                        Console.Error.WriteLine("certificate not found: " + missing);
                        return 1;
                    }
                    Remove(args[5]);
                    lines.Add($"{address}\t{args[5]}\tdevice {args[6]}, site {args[7]}, pull print {args[8]}, workflow {args[9]}, {args.Length - 11} certificate(s), by {user}");
                    Console.WriteLine($"{args[5]} installed on {address} for device {args[6]} (site {args[7]}, workflow {args[9]})");
                    break;
                case "uninstall":
                    if (args.Length < 6 || !Has(args[5]))
                    {
                        Console.Error.WriteLine($"{(args.Length < 6 ? "no application named" : args[5] + " is not installed on " + address)}");
                        return 7;
                    }
                    Remove(args[5]);
                    Console.WriteLine($"{args[5]} uninstalled from {address}");
                    break;
                default:
                    Console.Error.WriteLine("unknown action " + action);
                    return 1;
            }
            File.WriteAllLines(Records, lines);
            return 0;
        }
    }
}

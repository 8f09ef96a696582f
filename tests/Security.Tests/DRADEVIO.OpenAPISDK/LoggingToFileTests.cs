using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using DRADEVIO.OpenAPISDK.Common.Logging;
using Xunit;

namespace Security.Tests.KmSdk
{
    public class LoggingToFileTests : IDisposable
    {
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "sdklog-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(m_Folder, true); } catch (IOException) { }
        }

        private static string[] WaitForLines(string file, int count)
        {
            for (int i = 0; i < 100; i++)
            {
                if (File.Exists(file))
                {
                    string[] lines = File.ReadAllLines(file);
                    if (lines.Length >= count) return lines;
                }
                Thread.Sleep(50);
            }
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        [Fact]
        public void Levels_above_the_configured_one_are_dropped_and_each_line_starts_with_time_and_level_letter()
        {
            LoggingToFile log = new LoggingToFile { BaseFolder = m_Folder, LogLevel = LoggingAbstract.Level.Info };

            log.Debug("127.0.0.1", "not written", null);
            log.Info("127.0.0.1", "info written", null);
            log.Fatal("127.0.0.1", "fatal written", new InvalidOperationException("boom"));

            string file = Path.Combine(m_Folder, "127.0.0.1", DateTime.Now.ToString("yyyyMMdd") + ".log");
            string[] lines = WaitForLines(file, 3);
            Assert.Contains(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^\d\d:\d\d:\d\d:\d{3} Iinfo written$"));
            Assert.Contains(lines, l => l.EndsWith(" Ffatal written"));
            Assert.Contains(lines, l => l.Contains("InvalidOperationException: boom"));
            Assert.DoesNotContain(lines, l => l.Contains("not written"));
        }

        [Fact]
        public void Entries_without_address_go_to_the_shared_folder_and_LOG_100_keeps_the_text_as_given()
        {
            LoggingToFile log = new LoggingToFile { BaseFolder = m_Folder, LogLevel = LoggingAbstract.Level.LOG_100 };

            log.Trace(null, "<Password>secret</Password>", null);

            string[] lines = WaitForLines(Path.Combine(m_Folder, "unkown", DateTime.Now.ToString("yyyyMMdd") + ".log"), 1);
            Assert.Single(lines);
            Assert.EndsWith(" T<Password>secret</Password>", lines[0]);
        }

        [Fact]
        public void OpenAPI_message_saves_header_body_and_mime_files_with_one_prefix_and_logs_their_names()
        {
            LoggingToFile log = new LoggingToFile { BaseFolder = m_Folder, LogLevel = LoggingAbstract.Level.LOG_100 };
            WebHeaderCollection header = new WebHeaderCollection();
            header.Add("SOAPAction", "Authenticate");

            log.OpenAPIMessage("127.0.0.1", "Receive", "DevReqExtAuthenticate", header, "<Body>x</Body>", "mime-part");

            string msgDir = Path.Combine(m_Folder, "127.0.0.1", "msg");
            string[] names = Directory.GetFiles(msgDir).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(3, names.Length);
            string prefix = names[0].Substring(0, 7);
            Assert.All(names, n => Assert.StartsWith(prefix + "_DevReqExtAuthenticate_", n));
            Assert.Equal("<Body>x</Body>", File.ReadAllText(Path.Combine(msgDir, prefix + "_DevReqExtAuthenticate_body.xml")));
            Assert.Equal("SOAPAction:Authenticate", File.ReadAllLines(Path.Combine(msgDir, prefix + "_DevReqExtAuthenticate_head.txt"))[0]);

            string[] lines = WaitForLines(Path.Combine(m_Folder, "127.0.0.1", DateTime.Now.ToString("yyyyMMdd") + ".log"), 4);
            Assert.Contains(lines, l => l.EndsWith(" MReceive"));
            Assert.Contains(lines, l => l.Trim() == "[" + prefix + "_DevReqExtAuthenticate_mime.txt]");
        }
    }
}

using System;
using System.Linq;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Xunit;

namespace Security.Tests.XeroxUtils
{
    public class JbaParserTests
    {
        private static readonly Guid Account = Guid.Parse("6f1c1f0e-9a57-4a55-a3c3-6f47b8d0c6a1");

        private static string Job(string header, params string[] fields) =>
            "\"" + header + "\"\r\n" + string.Join("\r\n", fields) + "\r\n";

        private static string[] Common(string id, string owner, string type, string state) => new[]
        {
            "job-identifier = " + id, "job-owner = " + owner, "job-name = name" + id,
            "job-type = " + type, "jba-completed-reasons = " + state
        };

        [Fact]
        public void Completed_copy_and_scan_jobs_become_page_events_and_others_are_ignored_or_dropped()
        {
            var record =
                Job("copy:1", Common("1", "jdoe", "copy", "completed-successfully").Concat(new[]
                {
                    "XRX_ACCTID = " + Account, "jba-total-duplex-sheets = 1",
                    "jba-media-block-1 = plain,x,210x297,2,0,3,1", "smtp-recipient1 = a@b.c"
                }).ToArray()) +
                Job("scan:2", Common("2", "jdoe", "scan", "deleted").Concat(new[] { "XRX_ACCTID = x" }).ToArray()) +
                Job("print:3", Common("3", "Administrator", "print", "completed").Concat(new[]
                {
                    "XRX_ACCTID = x", "XRX_USERID = admin", "jba-media-block-1 = plain,x,210x297,1,0,1,0"
                }).ToArray()) +
                Job("scan:4", Common("4", "jdoe", "scan", "completed").Concat(new[]
                {
                    "accounting-information-avp = XRX_ACCTID," + Account, "jba-image-block-1 = 216x279,3"
                }).ToArray()) +
                Job("fax:5", Common("5", "jdoe", "fax", "completed").Concat(new[] { "XRX_ACCTID = x" }).ToArray());

            var jobs = new JbaParser(new TestLog()).ParseJbaRecord(record);

            Assert.Equal(4, jobs.Count);

            var copy = jobs[0];
            Assert.Equal(Account, copy.acctID);
            Assert.Equal("name1", copy.CopyJobData.jobId);
            Assert.Equal(4, copy.PageEvents.Count);
            Assert.Equal(1, copy.PageEvents.Count(p => p.colorMode == "color"));
            Assert.All(copy.PageEvents, p => Assert.Equal("A4", p.paperSize));
            Assert.All(copy.PageEvents, p => Assert.Equal("face2", p.duplexMode));
            Assert.All(copy.PageEvents, p => Assert.Equal(0, p.countType));

            Assert.Empty(jobs[1].PageEvents);
            Assert.Equal(Guid.Empty, jobs[1].acctID);
            Assert.Empty(jobs[2].PageEvents);

            var scan = jobs[3];
            Assert.Equal(Account, scan.acctID);
            Assert.Equal(6, scan.PageEvents.Count);
            Assert.All(scan.PageEvents, p => Assert.Equal("Letter", p.paperSize));
            Assert.All(scan.PageEvents, p => Assert.Equal(1, p.countType));
        }

        [Fact]
        public void A_job_missing_its_identity_fields_is_dropped_and_parsing_goes_on()
        {
            var record =
                Job("scan:1", Common("1", "jdoe", "scan", "completed").Concat(new[] { "XRX_ACCTID = x", "jba-image-block-1 = 210x297,1,0,0,1,1" }).ToArray()) +
                Job("copy:2", "job-identifier = 2", "job-type = copy") +
                Job("scan:3", Common("3", "jdoe", "scan", "completed").Concat(new[] { "XRX_ACCTID = x" }).ToArray());

            var log = new TestLog();
            var jobs = new JbaParser(log).ParseJbaRecord(record);

            Assert.Equal(new[] { "name1", "name3" }, jobs.Select(j => j.CopyJobData.jobId));
            Assert.Equal(new[] { "color", "monochrome" }, jobs[0].PageEvents.Select(p => p.colorMode));
            Assert.NotEmpty(log.Errors);
            Assert.Empty(new JbaParser(log).ParseJbaRecord(string.Empty));
        }
    }
}

using Mps.Client.Mfp.Xerox.Utils;
using Security.Tests.XeroxDeployment;
using Xunit;

namespace Security.Tests.XeroxUtils
{
    /// <summary>
    /// The job-based accounting client against a device on 127.0.0.1, to which the process keeps
    /// the default two connections.
    /// </summary>
    public class JbaClientTests
    {
        [Fact]
        public void More_requests_to_one_printer_than_its_connection_limit_are_all_answered()
        {
            // An empty accounting log, as a device with no jobs answers; purge tells of unread records.
            using (var device = new FakeXeroxDevice(r => r.Path == "/acct/get_acct" ? "" : "1"))
            {
                for (var install = 0; install < 3; install++)
                {
                    var client = new JbaClient(new TestLog(), "127.0.0.1", device.Port);
                    Assert.True(client.SetConfig(new byte[] { 1 }));
                    Assert.True(client.GetAcct(out var records));
                    Assert.Equal("", records);
                    Assert.True(client.HasUnhandledJobs());
                    Assert.Equal("1", client.Purge());
                }
            }
        }

        [Fact]
        public void Connect_succeeds_only_when_the_printer_answers_the_purge()
        {
            using (var device = new FakeXeroxDevice(r => "0"))
            {
                Assert.True(new JbaClient(new TestLog(), "127.0.0.1", device.Port).Connect());
            }

            // A printer that answers the purge with an error.
            using (var device = new FakeXeroxDevice(r => throw new FakeXeroxDevice.Fault("purge refused")))
            {
                var client = new JbaClient(new TestLog(), "127.0.0.1", device.Port);
                Assert.False(client.Connect());
                Assert.False(client.IsConnected);
            }
        }
    }
}

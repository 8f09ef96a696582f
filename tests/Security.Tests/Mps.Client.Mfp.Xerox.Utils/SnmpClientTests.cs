using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Xunit;

namespace Security.Tests.XeroxUtils
{
    /// <summary>
    /// SnmpClient over the SNMP helper, talking to an SNMP responder on 127.0.0.1.
    /// </summary>
    public class SnmpClientTests : IDisposable
    {
        private const string LanguageOid = "1.3.6.1.4.1.253.8.51.1.2.1.20.1.1";
        private const string OldSslPortOid = "1.3.6.1.4.1.253.9.9.9";
        private const string SslPortOid = "1.3.6.1.4.1.253.8.51.1.2.1.20.1.5";
        private const string OperationOid = "1.3.6.1.4.1.253.8.74.1.1.0";
        private const string ServicesSetOid = "1.3.6.1.4.1.253.8.74.1.2.0";
        private const string PasswordOid = "1.3.6.1.4.1.253.8.74.1.3.0";
        private const string JobLimitsOid = "1.3.6.1.4.1.253.8.74.2.9.0";

        private readonly string masterConfig = Path.GetTempFileName();
        private readonly Agent agent = new Agent();

        public SnmpClientTests()
        {
            File.WriteAllText(masterConfig,
                "<Master><Settings>" +
                "<DeviceLanguageIndex><default>" + LanguageOid + "</default></DeviceLanguageIndex>" +
                "<SSLPort><old>" + OldSslPortOid + "</old><default>" + SslPortOid + "</default></SSLPort>" +
                "</Settings><EIP>" +
                "<ServicesOperation><default>" + OperationOid + "</default></ServicesOperation>" +
                "<ServicesSet><default>" + ServicesSetOid + "</default></ServicesSet>" +
                "<ServicesPassword><default>" + PasswordOid + "</default></ServicesPassword>" +
                "<JobLimits><default>" + JobLimitsOid + "</default></JobLimits>" +
                "</EIP></Master>");
            agent.Values[LanguageOid] = new Integer32(1);
            agent.Values[SslPortOid] = new Integer32(8443);
            foreach (var oid in new[] { OperationOid, ServicesSetOid, PasswordOid, JobLimitsOid })
            {
                agent.Values[oid] = new Integer32(0);
            }
        }

        public void Dispose()
        {
            agent.Dispose();
            File.Delete(masterConfig);
        }

        private SnmpClient NewClient(TestLog log) =>
            new SnmpClient(log, "127.0.0.1", "admin-pass", (ip, pass) => new LoopbackSnmpHelper(log, ip, masterConfig, agent.Port));

        [Fact]
        public void Settings_are_read_from_the_first_master_config_candidate_the_device_answers()
        {
            var client = NewClient(new TestLog());

            Assert.True(client.getHttpsPortNumber(out var port));
            Assert.Equal(8443, port);
            Assert.True(client.getJobLimitsServiceEnabled(out var jobLimits));
            Assert.Equal(0, jobLimits);
        }

        [Fact]
        public void Enabling_job_limits_sends_the_services_bundle_and_falls_back_to_a_direct_set_when_refused()
        {
            var client = NewClient(new TestLog());

            Assert.True(client.setJobLimitsServiceEnabled(true));
            var bundle = agent.Sets.Single();
            Assert.Equal(new[] { OperationOid, ServicesSetOid, PasswordOid }, bundle.Select(v => v.Id.ToString()));
            Assert.Equal("2225", bundle[0].Data.ToString());
            Assert.Equal("OI=" + JobLimitsOid + ":OV=1:", bundle[1].Data.ToString());
            Assert.Equal("admin-pass", bundle[2].Data.ToString());

            agent.Sets.Clear();
            agent.RefusedSetOid = ServicesSetOid;
            Assert.True(client.setJobLimitsServiceEnabled(false));
            Assert.Equal("2", agent.Values[JobLimitsOid].ToString());
        }

        [Fact]
        public void The_device_clock_is_read_from_the_host_resources_system_date_instance()
        {
            agent.Values["1.3.6.1.2.1.25.1.2.0"] = new OctetString(new byte[] { 0x07, 0xE8, 5, 2, 10, 0, 0, 0, (byte)'+', 2, 0 });

            Assert.True(NewClient(new TestLog()).getDateTime(out var time));
            Assert.Equal(new DateTime(2024, 5, 2, 8, 0, 0, DateTimeKind.Utc), time);
        }

        [Fact]
        public void The_shipped_master_config_reads_the_device_language_from_the_printer_mib()
        {
            var log = new TestLog();
            agent.Values["1.3.6.1.2.1.43.5.1.1.2.1"] = new Integer32(1);
            agent.Values["1.3.6.1.2.1.43.7.1.1.2.1.1"] = new OctetString("en");
            agent.Values["1.3.6.1.2.1.43.7.1.1.3.1.1"] = new OctetString("US");
            var shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Xerox", "MasterConfig.xml");

            var client = new SnmpClient(log, "127.0.0.1", "admin-pass", (ip, pass) => new LoopbackSnmpHelper(log, ip, shipped, agent.Port));

            Assert.True(client.getDeviceLanguage(out var language));
            Assert.Equal("en-US", language);
        }

        [Fact]
        public void A_device_that_does_not_answer_cannot_get_a_client()
        {
            agent.Values.Remove(LanguageOid);
            var log = new TestLog();

            Assert.Throws<Exception>(() => NewClient(log));
            Assert.Contains(log.Errors, e => e.Contains("Failed to create snmpclient connection"));
        }

        /// <summary>The v2c helper with its agent port moved from 161 to the responder's.</summary>
        private sealed class LoopbackSnmpHelper : SnmpHelper
        {
            public LoopbackSnmpHelper(TestLog log, string address, string masterConfig, int port)
                : base(log, address, 200, "public", "private", masterConfig)
            {
                _timeout = 3000;
                _ipEndpoint = new IPEndPoint(IPAddress.Parse(address), port);
            }
        }

        /// <summary>SNMP v2c agent: get answers known OIDs (noSuchName otherwise), set stores unless refused.</summary>
        private sealed class Agent : IDisposable
        {
            private readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            private readonly Thread thread;
            public readonly Dictionary<string, ISnmpData> Values = new Dictionary<string, ISnmpData>();
            public readonly List<IList<Variable>> Sets = new List<IList<Variable>>();
            public string RefusedSetOid;

            public Agent()
            {
                thread = new Thread(Serve) { IsBackground = true };
                thread.Start();
            }

            public int Port => ((IPEndPoint)udp.Client.LocalEndPoint).Port;

            public void Dispose() => udp.Close();

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        var request = SnmpMessage.Parse(udp.Receive(ref from));
                        var reply = Answer(request);
                        udp.Send(reply, reply.Length, from);
                    }
                }
                catch (ObjectDisposedException) { }
                catch (SocketException) { }
            }

            private byte[] Answer(ISnmpMessage request)
            {
                var pdu = request.Pdu();
                var variables = pdu.Variables;
                int status = 0, index = 0;
                List<Variable> result;
                lock (Values)
                {
                    if (pdu.TypeCode == SnmpType.SetRequestPdu)
                    {
                        index = variables.ToList().FindIndex(v => v.Id.ToString() == RefusedSetOid) + 1;
                        status = index > 0 ? 4 : 0;
                        if (status == 0)
                        {
                            Sets.Add(variables);
                            variables.ToList().ForEach(v => Values[v.Id.ToString()] = v.Data);
                        }
                        result = variables.ToList();
                    }
                    else
                    {
                        index = variables.ToList().FindIndex(v => !Values.ContainsKey(v.Id.ToString())) + 1;
                        status = index > 0 ? 2 : 0;
                        result = variables.Select(v => Values.TryGetValue(v.Id.ToString(), out var d) ? new Variable(v.Id, d) : v).ToList();
                    }
                }
                var binds = result.Select(v => Ber.Sequence(0x30, Ber.Encode(v.Id), Ber.Encode(v.Data))).ToArray();
                var body = Ber.Sequence((byte)SnmpType.ResponsePdu, Ber.Encode(pdu.RequestId), Ber.Encode(new Integer32(status)),
                    Ber.Encode(new Integer32(index)), Ber.Sequence(0x30, binds));
                return Ber.Sequence(0x30, Ber.Encode(new Integer32((int)request.Version)), Ber.Encode(new OctetString("public")), body);
            }
        }
    }
}

// Stand-in for the printers' SNMP agent: answers SNMP v1/v2c (community) and v3 (user, no authentication or privacy) GET, GETNEXT, GETBULK and SET on UDP from the device's own MIB values and what the site sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace PrinterStandIn
{
    public sealed class SnmpAgent
    {
        private const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, Oid = 0x06, Sequence = 0x30;
        private const byte GetRequest = 0xA0, GetNext = 0xA1, Response = 0xA2, SetRequest = 0xA3, GetBulk = 0xA5, Report = 0xA8;
        private const byte NoSuchObject = 0x80, EndOfMibView = 0x82;
        private static readonly byte[] EngineId = Encoding.ASCII.GetBytes("printer-standin");
        private readonly UdpClient _udp;
        private readonly object _gate = new object();
        private readonly SortedDictionary<string, Tuple<byte, byte[]>> _mib = new SortedDictionary<string, Tuple<byte, byte[]>>(Comparer<string>.Create(CompareOids));
        private readonly DateTime _started = DateTime.UtcNow;

        public SnmpAgent(int port, string readCommunity, string writeCommunity, string user)
        {
            ReadCommunity = readCommunity;
            WriteCommunity = writeCommunity;
            User = user;
            _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Port = ((IPEndPoint)_udp.Client.LocalEndPoint).Port;
            Task.Run(Serve);
        }

        public int Port { get; }
        public string ReadCommunity { get; }
        public string WriteCommunity { get; }
        public string User { get; }

        public void SetInteger(string oid, long value) { lock (_gate) _mib[Trim(oid)] = Tuple.Create(Integer, IntegerBytes(value)); }
        public void SetString(string oid, string value) { lock (_gate) _mib[Trim(oid)] = Tuple.Create(OctetString, Encoding.UTF8.GetBytes(value)); }
        public void SetOctets(string oid, byte[] value) { lock (_gate) _mib[Trim(oid)] = Tuple.Create(OctetString, value); }
        public void SetOid(string oid, string value) { lock (_gate) _mib[Trim(oid)] = Tuple.Create(Oid, OidBytes(value)); }

        /// <summary>Sets a value in the type the OID holds (an integer stays one).</summary>
        public void SetValue(string oid, string value)
        {
            lock (_gate)
            {
                var integer = _mib.TryGetValue(Trim(oid), out var old) && old.Item1 == Integer && long.TryParse(value, out _);
                _mib[Trim(oid)] = integer ? Tuple.Create(Integer, IntegerBytes(long.Parse(value))) : Tuple.Create(OctetString, Encoding.UTF8.GetBytes(value));
            }
        }

        /// <summary>Raised after a SET request with the OIDs it set.</summary>
        public event Action<List<string>> Changed;

        public string Get(string oid)
        {
            lock (_gate)
            {
                return _mib.TryGetValue(Trim(oid), out var value) ? Show(value) : null;
            }
        }

        private static string Trim(string oid) => oid.TrimStart('.');

        private async Task Serve()
        {
            while (true)
            {
                UdpReceiveResult packet;
                try { packet = await _udp.ReceiveAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { continue; }
                try
                {
                    var answer = Answer(packet.Buffer);
                    if (answer != null)
                    {
                        await _udp.SendAsync(answer, answer.Length, packet.RemoteEndPoint);
                    }
                }
                catch (Exception e)
                {
                    Log.Line("snmp", "unreadable request: " + e.Message);
                }
            }
        }

        private byte[] Answer(byte[] packet)
        {
            var message = Items(Read(packet, 0, out _).Item2);
            var version = (int)ToLong(message[0].Item2);
            if (version != 3)
            {
                var community = Encoding.UTF8.GetString(message[1].Item2);
                var pdu = message[2];
                var write = pdu.Item1 == SetRequest;
                if (community != (write ? WriteCommunity : ReadCommunity))
                {
                    Log.Line("snmp", "refused community '" + community + "'");
                    return null;
                }
                var response = Pdu(pdu, version);
                return Tlv(Sequence, Tlv(Integer, IntegerBytes(version)), Tlv(OctetString, message[1].Item2), response);
            }
            var header = Items(message[1].Item2);
            var security = Items(Read(message[2].Item2, 0, out _).Item2);
            var scoped = Items(message[3].Item2);
            var user = Encoding.UTF8.GetString(security[3].Item2);
            var scopedPdu = scoped[2];
            byte[] answerPdu;
            if (security[0].Item2.Length == 0)
            {
                // Engine discovery: a report naming this engine (unknown engine ID).
                answerPdu = Tlv(Report, Tlv(Integer, RequestId(scopedPdu)), Tlv(Integer, IntegerBytes(0)), Tlv(Integer, IntegerBytes(0)),
                    Tlv(Sequence, Tlv(Sequence, Tlv(Oid, OidBytes("1.3.6.1.6.3.15.1.1.4.0")), Tlv(0x41, IntegerBytes(1)))));
            }
            else if (user != User)
            {
                Log.Line("snmp", "refused v3 user '" + user + "'");
                answerPdu = Tlv(Report, Tlv(Integer, RequestId(scopedPdu)), Tlv(Integer, IntegerBytes(0)), Tlv(Integer, IntegerBytes(0)),
                    Tlv(Sequence, Tlv(Sequence, Tlv(Oid, OidBytes("1.3.6.1.6.3.15.1.1.3.0")), Tlv(0x41, IntegerBytes(1)))));
            }
            else
            {
                answerPdu = Pdu(scopedPdu, 3);
            }
            var time = (int)(DateTime.UtcNow - _started).TotalSeconds;
            var usm = Tlv(Sequence, Tlv(OctetString, EngineId), Tlv(Integer, IntegerBytes(1)), Tlv(Integer, IntegerBytes(time)),
                Tlv(OctetString, security[3].Item2), Tlv(OctetString, new byte[0]), Tlv(OctetString, new byte[0]));
            var responseHeader = Tlv(Sequence, Tlv(Integer, header[0].Item2), Tlv(Integer, header[1].Item2), Tlv(OctetString, new byte[] { 0 }), Tlv(Integer, IntegerBytes(3)));
            return Tlv(Sequence, Tlv(Integer, IntegerBytes(3)), responseHeader, Tlv(OctetString, usm),
                Tlv(Sequence, Tlv(OctetString, EngineId), Tlv(OctetString, scoped[1].Item2), answerPdu));
        }

        private static byte[] RequestId(Tuple<byte, byte[]> pdu) => Items(pdu.Item2)[0].Item2;

        /// <summary>The response PDU to a request PDU, read from and written to the MIB.</summary>
        private byte[] Pdu(Tuple<byte, byte[]> pdu, int version)
        {
            var fields = Items(pdu.Item2);
            var bindings = Items(fields[3].Item2).Select(b => Items(b.Item2)).ToList();
            var answers = new List<byte[]>();
            var errorStatus = 0;
            var errorIndex = 0;
            var changed = new List<string>();
            lock (_gate)
            {
                for (var i = 0; i < bindings.Count; i++)
                {
                    var oid = OidString(bindings[i][0].Item2);
                    Tuple<byte, byte[]> value;
                    switch (pdu.Item1)
                    {
                        case SetRequest:
                            _mib[oid] = Tuple.Create(bindings[i][1].Item1, bindings[i][1].Item2);
                            Log.Line("snmp", "set " + oid + " = " + Show(_mib[oid]));
                            changed.Add(oid);
                            answers.Add(Binding(oid, _mib[oid]));
                            break;
                        case GetNext:
                        case GetBulk:
                            var count = pdu.Item1 == GetBulk ? Math.Max(1, (int)ToLong(fields[2].Item2)) : 1;
                            var current = oid;
                            for (var n = 0; n < count; n++)
                            {
                                var next = _mib.Keys.FirstOrDefault(k => CompareOids(k, current) > 0);
                                if (next == null)
                                {
                                    answers.Add(version == 0 ? null : Tlv(Sequence, Tlv(Oid, OidBytes(current)), Tlv(EndOfMibView, new byte[0])));
                                    break;
                                }
                                answers.Add(Binding(next, _mib[next]));
                                current = next;
                            }
                            if (version == 0 && answers.Last() == null) { errorStatus = 2; errorIndex = i + 1; answers.RemoveAt(answers.Count - 1); answers.Add(Tlv(Sequence, Tlv(Oid, OidBytes(oid)), Tlv(Null, new byte[0]))); }
                            break;
                        default:
                            if (_mib.TryGetValue(oid, out value))
                            {
                                answers.Add(Binding(oid, value));
                            }
                            else if (version == 0)
                            {
                                errorStatus = 2;
                                errorIndex = i + 1;
                                answers.Add(Tlv(Sequence, Tlv(Oid, OidBytes(oid)), Tlv(Null, new byte[0])));
                            }
                            else
                            {
                                answers.Add(Tlv(Sequence, Tlv(Oid, OidBytes(oid)), Tlv(NoSuchObject, new byte[0])));
                            }
                            break;
                    }
                }
            }
            if (changed.Count > 0)
            {
                Changed?.Invoke(changed);
            }
            return Tlv(Response, Tlv(Integer, fields[0].Item2), Tlv(Integer, IntegerBytes(errorStatus)), Tlv(Integer, IntegerBytes(errorIndex)), Tlv(Sequence, answers.ToArray()));
        }

        private static byte[] Binding(string oid, Tuple<byte, byte[]> value) => Tlv(Sequence, Tlv(Oid, OidBytes(oid)), Tlv(value.Item1, value.Item2));

        private static string Show(Tuple<byte, byte[]> value) =>
            value.Item1 == OctetString ? Encoding.UTF8.GetString(value.Item2) : value.Item1 == Oid ? OidString(value.Item2) : value.Item1 == Integer || (value.Item1 >= 0x41 && value.Item1 <= 0x43) ? ToLong(value.Item2).ToString() : BitConverter.ToString(value.Item2);

        // BER
        private static Tuple<byte, byte[]> Read(byte[] data, int start, out int next)
        {
            var tag = data[start];
            var position = start + 1;
            int length = data[position++];
            if ((length & 0x80) != 0)
            {
                var bytes = length & 0x7F;
                length = 0;
                for (var i = 0; i < bytes; i++) length = (length << 8) | data[position++];
            }
            var content = new byte[length];
            Array.Copy(data, position, content, 0, length);
            next = position + length;
            return Tuple.Create(tag, content);
        }

        private static List<Tuple<byte, byte[]>> Items(byte[] content)
        {
            var items = new List<Tuple<byte, byte[]>>();
            var position = 0;
            while (position < content.Length)
            {
                items.Add(Read(content, position, out position));
            }
            return items;
        }

        private static byte[] Tlv(byte tag, params byte[][] parts)
        {
            var content = parts.SelectMany(p => p).ToArray();
            var head = new MemoryStream();
            head.WriteByte(tag);
            if (content.Length < 0x80) head.WriteByte((byte)content.Length);
            else
            {
                var length = BitConverter.GetBytes(content.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                head.WriteByte((byte)(0x80 | length.Length));
                head.Write(length, 0, length.Length);
            }
            head.Write(content, 0, content.Length);
            return head.ToArray();
        }

        private static long ToLong(byte[] bytes)
        {
            long value = bytes.Length > 0 && (bytes[0] & 0x80) != 0 ? -1 : 0;
            foreach (var b in bytes) value = (value << 8) | b;
            return value;
        }

        private static byte[] IntegerBytes(long value)
        {
            var bytes = BitConverter.GetBytes(value).Reverse().ToList();
            while (bytes.Count > 1 && ((bytes[0] == 0 && (bytes[1] & 0x80) == 0) || (bytes[0] == 0xFF && (bytes[1] & 0x80) != 0))) bytes.RemoveAt(0);
            return bytes.ToArray();
        }

        private static string OidString(byte[] bytes)
        {
            var parts = new List<long> { bytes[0] / 40, bytes[0] % 40 };
            long current = 0;
            for (var i = 1; i < bytes.Length; i++)
            {
                current = (current << 7) | (long)(bytes[i] & 0x7F);
                if ((bytes[i] & 0x80) == 0) { parts.Add(current); current = 0; }
            }
            return string.Join(".", parts);
        }

        private static byte[] OidBytes(string oid)
        {
            var parts = Trim(oid).Split('.').Select(long.Parse).ToArray();
            var bytes = new List<byte> { (byte)(parts[0] * 40 + parts[1]) };
            foreach (var part in parts.Skip(2))
            {
                var chunk = new List<byte> { (byte)(part & 0x7F) };
                for (var rest = part >> 7; rest > 0; rest >>= 7) chunk.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                bytes.AddRange(chunk);
            }
            return bytes.ToArray();
        }

        private static int CompareOids(string a, string b)
        {
            var x = a.Split('.');
            var y = b.Split('.');
            for (var i = 0; i < Math.Min(x.Length, y.Length); i++)
            {
                var c = long.Parse(x[i]).CompareTo(long.Parse(y[i]));
                if (c != 0) return c;
            }
            return x.Length.CompareTo(y.Length);
        }
    }
}

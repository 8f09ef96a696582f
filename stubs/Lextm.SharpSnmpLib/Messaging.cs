// Stand-in for Lextm.SharpSnmpLib: SNMP v1/v2c/v3 messages exchanged over UDP (v3 sent without authentication or privacy).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lextm.SharpSnmpLib.Security;

namespace Lextm.SharpSnmpLib.Messaging
{
    public enum WalkMode
    {
        Default,
        WithinSubtree
    }

    public class ErrorException : Exception
    {
        public ErrorException(string message) : base(message) { }
    }

    public class TimeoutException : Exception
    {
        public TimeoutException(string message) : base(message) { }
    }

    public interface ISnmpPdu
    {
        SnmpType TypeCode { get; }
        Integer32 RequestId { get; }
        Integer32 ErrorStatus { get; }
        Integer32 ErrorIndex { get; }
        IList<Variable> Variables { get; }
    }

    public interface ISnmpMessage
    {
        VersionCode Version { get; }
        ISnmpPdu PduBody { get; }
    }

    public static class SnmpMessageExtension
    {
        public static ISnmpPdu Pdu(this ISnmpMessage message) { return message.PduBody; }
        public static IList<Variable> Variables(this ISnmpMessage message) { return message.PduBody.Variables; }
    }

    internal sealed class Pdu : ISnmpPdu
    {
        public Pdu(SnmpType type, int requestId, int errorStatus, int errorIndex, IList<Variable> variables)
        {
            TypeCode = type;
            RequestId = new Integer32(requestId);
            ErrorStatus = new Integer32(errorStatus);
            ErrorIndex = new Integer32(errorIndex);
            Variables = variables;
        }

        public SnmpType TypeCode { get; private set; }
        public Integer32 RequestId { get; private set; }
        public Integer32 ErrorStatus { get; private set; }
        public Integer32 ErrorIndex { get; private set; }
        public IList<Variable> Variables { get; private set; }

        public byte[] Encode()
        {
            byte[][] binds = Variables.Select(v => Ber.Sequence(0x30, Ber.Encode(v.Id), Ber.Encode(v.Data))).ToArray();
            return Ber.Sequence((byte)TypeCode, Ber.Encode(RequestId), Ber.Encode(ErrorStatus), Ber.Encode(ErrorIndex), Ber.Sequence(0x30, binds));
        }

        public static Pdu Decode(byte type, byte[] content)
        {
            List<KeyValuePair<byte, byte[]>> items = Ber.ReadAll(content);
            List<Variable> variables = new List<Variable>();
            foreach (KeyValuePair<byte, byte[]> bind in Ber.ReadAll(items[3].Value))
            {
                List<KeyValuePair<byte, byte[]>> pair = Ber.ReadAll(bind.Value);
                variables.Add(new Variable((ObjectIdentifier)Ber.Decode(pair[0].Key, pair[0].Value), Ber.Decode(pair[1].Key, pair[1].Value)));
            }
            return new Pdu((SnmpType)type, Int(items[0]), Int(items[1]), Int(items[2]), variables);
        }

        internal static int Int(KeyValuePair<byte, byte[]> item)
        {
            return ((Integer32)Ber.Decode(item.Key, item.Value)).ToInt32();
        }
    }

    /// <summary>One SNMP message: community based for v1/v2c, user based (USM, noAuthNoPriv) for v3.</summary>
    public class SnmpMessage : ISnmpMessage
    {
        internal SnmpMessage(VersionCode version, int messageId, OctetString communityOrUser, OctetString contextName,
            ISnmpPdu pdu, int maxMessageSize, OctetString engineId, int engineBoots, int engineTime)
        {
            Version = version;
            MessageId = messageId;
            Parameter = communityOrUser;
            ContextName = contextName ?? new OctetString("");
            PduBody = pdu;
            MaxMessageSize = maxMessageSize;
            EngineId = engineId ?? new OctetString(new byte[0]);
            EngineBoots = engineBoots;
            EngineTime = engineTime;
        }

        public VersionCode Version { get; private set; }
        public ISnmpPdu PduBody { get; private set; }
        public int MessageId { get; private set; }
        public OctetString Parameter { get; private set; }
        public OctetString ContextName { get; private set; }
        public int MaxMessageSize { get; private set; }
        public OctetString EngineId { get; private set; }
        public int EngineBoots { get; private set; }
        public int EngineTime { get; private set; }

        public byte[] ToBytes()
        {
            byte[] pdu = ((Pdu)PduBody).Encode();
            if (Version != VersionCode.V3)
            {
                return Ber.Sequence(0x30, Ber.Encode(new Integer32((int)Version)), Ber.Encode(Parameter), pdu);
            }
            byte[] header = Ber.Sequence(0x30, Ber.Encode(new Integer32(MessageId)), Ber.Encode(new Integer32(MaxMessageSize)),
                Ber.Encode(new OctetString(new byte[] { 0x04 })), Ber.Encode(new Integer32(3)));
            byte[] security = Ber.Sequence(0x30, Ber.Encode(EngineId), Ber.Encode(new Integer32(EngineBoots)), Ber.Encode(new Integer32(EngineTime)),
                Ber.Encode(Parameter), Ber.Encode(new OctetString(new byte[0])), Ber.Encode(new OctetString(new byte[0])));
            byte[] scoped = Ber.Sequence(0x30, Ber.Encode(EngineId), Ber.Encode(ContextName), pdu);
            return Ber.Sequence(0x30, Ber.Encode(new Integer32(3)), header, Ber.Encode(new OctetString(security)), scoped);
        }

        public static ISnmpMessage Parse(byte[] buffer)
        {
            int pos = 0;
            byte[] content;
            Ber.Read(buffer, ref pos, out content);
            List<KeyValuePair<byte, byte[]>> items = Ber.ReadAll(content);
            VersionCode version = (VersionCode)Pdu.Int(items[0]);
            if (version != VersionCode.V3)
            {
                Pdu pdu = Pdu.Decode(items[2].Key, items[2].Value);
                return Create(pdu, new SnmpMessage(version, 0, (OctetString)Ber.Decode(items[1].Key, items[1].Value), null, pdu, 0, null, 0, 0));
            }
            List<KeyValuePair<byte, byte[]>> header = Ber.ReadAll(items[1].Value);
            List<KeyValuePair<byte, byte[]>> usm = Ber.ReadAll(Ber.ReadAll(items[2].Value)[0].Value);
            List<KeyValuePair<byte, byte[]>> scoped = Ber.ReadAll(items[3].Value);
            Pdu body = Pdu.Decode(scoped[2].Key, scoped[2].Value);
            SnmpMessage message = new SnmpMessage(version, Pdu.Int(header[0]), (OctetString)Ber.Decode(usm[3].Key, usm[3].Value),
                (OctetString)Ber.Decode(scoped[1].Key, scoped[1].Value), body, Pdu.Int(header[1]),
                (OctetString)Ber.Decode(usm[0].Key, usm[0].Value), Pdu.Int(usm[1]), Pdu.Int(usm[2]));
            return Create(body, message);
        }

        private static ISnmpMessage Create(Pdu pdu, SnmpMessage m)
        {
            if (pdu.TypeCode == SnmpType.ReportPdu)
            {
                return new ReportMessage(m);
            }
            return new ResponseMessage(m);
        }

        internal ISnmpMessage Exchange(int timeout, IPEndPoint endpoint)
        {
            byte[] request = ToBytes();
            using (UdpClient udp = new UdpClient(endpoint.AddressFamily))
            {
                udp.Client.ReceiveTimeout = timeout;
                udp.Send(request, request.Length, endpoint);
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] reply;
                    try
                    {
                        reply = udp.Receive(ref from);
                    }
                    catch (SocketException e)
                    {
                        if (e.SocketErrorCode == SocketError.TimedOut)
                        {
                            throw new TimeoutException("No SNMP reply from " + endpoint + " within " + timeout + " ms.");
                        }
                        throw;
                    }
                    ISnmpMessage message = Parse(reply);
                    if (message.PduBody.RequestId.ToInt32() == PduBody.RequestId.ToInt32())
                    {
                        return message;
                    }
                }
            }
        }

        internal static SnmpMessage Request(VersionCode version, SnmpType type, OctetString parameter, IList<Variable> variables,
            OctetString context = null, int maxSize = 0, ISnmpMessage report = null, int errorStatus = 0, int errorIndex = 0)
        {
            SnmpMessage engine = report as SnmpMessage ?? (report != null ? ((ReportMessage)report).Inner : null);
            Pdu pdu = new Pdu(type, Messenger.NextRequestId, errorStatus, errorIndex, variables.ToList());
            return new SnmpMessage(version, Messenger.NextMessageId, parameter, context, pdu, maxSize == 0 ? Messenger.MaxMessageSize : maxSize,
                engine == null ? null : engine.EngineId, engine == null ? 0 : engine.EngineBoots, engine == null ? 0 : engine.EngineTime);
        }
    }

    public class ResponseMessage : ISnmpMessage
    {
        internal ResponseMessage(SnmpMessage inner) { Inner = inner; }
        internal SnmpMessage Inner { get; private set; }
        public VersionCode Version { get { return Inner.Version; } }
        public ISnmpPdu PduBody { get { return Inner.PduBody; } }
    }

    public class ReportMessage : ISnmpMessage
    {
        internal ReportMessage(SnmpMessage inner) { Inner = inner; }
        internal SnmpMessage Inner { get; private set; }
        public VersionCode Version { get { return Inner.Version; } }
        public ISnmpPdu PduBody { get { return Inner.PduBody; } }
    }

    public abstract class RequestMessageBase
    {
        private readonly SnmpMessage m_Message;

        protected RequestMessageBase(SnmpType type, VersionCode version, int messageId, int requestId, OctetString userName,
            OctetString contextName, IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, ISnmpMessage report)
        {
            SnmpMessage engine = report is ReportMessage ? ((ReportMessage)report).Inner : (report is ResponseMessage ? ((ResponseMessage)report).Inner : null);
            m_Message = new SnmpMessage(version, messageId, userName, contextName, new Pdu(type, requestId, 0, 0, variables.ToList()), maxMessageSize,
                engine == null ? null : engine.EngineId, engine == null ? 0 : engine.EngineBoots, engine == null ? 0 : engine.EngineTime);
        }

        public ISnmpMessage GetResponse(int timeout, IPEndPoint receiver)
        {
            return m_Message.Exchange(timeout, receiver);
        }
    }

    public sealed class GetRequestMessage : RequestMessageBase
    {
        public GetRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName, OctetString contextName,
            IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, ISnmpMessage report)
            : base(SnmpType.GetRequestPdu, version, messageId, requestId, userName, contextName, variables, privacy, maxMessageSize, report) { }
    }

    public sealed class SetRequestMessage : RequestMessageBase
    {
        public SetRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName, OctetString contextName,
            IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, ISnmpMessage report)
            : base(SnmpType.SetRequestPdu, version, messageId, requestId, userName, contextName, variables, privacy, maxMessageSize, report) { }
    }

    /// <summary>Engine discovery: an empty v3 request whose report names the agent's engine.</summary>
    public sealed class Discovery
    {
        private readonly SnmpType m_Type;
        internal Discovery(SnmpType type) { m_Type = type; }

        public ReportMessage GetResponse(int timeout, IPEndPoint receiver)
        {
            ISnmpMessage reply = SnmpMessage.Request(VersionCode.V3, m_Type, new OctetString(""), new List<Variable>()).Exchange(timeout, receiver);
            ReportMessage report = reply as ReportMessage;
            if (report == null)
            {
                throw new ErrorException("Discovery got " + reply.PduBody.TypeCode + " instead of a report.");
            }
            return report;
        }
    }

    public static class Messenger
    {
        private static int s_MessageId;
        private static int s_RequestId;

        public static readonly ObjectIdentifier NotInTimeWindow = new ObjectIdentifier("1.3.6.1.6.3.15.1.1.2.0");

        private static readonly Dictionary<string, string> s_Usm = new Dictionary<string, string>
        {
            { "1.3.6.1.6.3.15.1.1.1.0", "unsupported security level" },
            { "1.3.6.1.6.3.15.1.1.2.0", "not in time window" },
            { "1.3.6.1.6.3.15.1.1.3.0", "unknown user name" },
            { "1.3.6.1.6.3.15.1.1.4.0", "unknown engine ID" },
            { "1.3.6.1.6.3.15.1.1.5.0", "wrong digest" },
            { "1.3.6.1.6.3.15.1.1.6.0", "decryption error" }
        };

        public static int NextMessageId { get { return Interlocked.Increment(ref s_MessageId); } }
        public static int NextRequestId { get { return Interlocked.Increment(ref s_RequestId); } }
        public static int MaxMessageSize { get { return 0xFFE3; } }

        public static string GetErrorMessage(ObjectIdentifier id)
        {
            string text;
            return s_Usm.TryGetValue(id.ToString(), out text) ? text : "unknown error " + id;
        }

        public static Discovery GetNextDiscovery(SnmpType type)
        {
            return new Discovery(type);
        }

        public static IList<Variable> Get(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout)
        {
            return Checked(SnmpMessage.Request(version, SnmpType.GetRequestPdu, community, variables).Exchange(timeout, endpoint)).Variables;
        }

        public static IList<Variable> Set(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout)
        {
            return Checked(SnmpMessage.Request(version, SnmpType.SetRequestPdu, community, variables).Exchange(timeout, endpoint)).Variables;
        }

        /// <summary>Walks the table with GetNext; rows are the entry indexes, columns the entry's columns, in the order the agent returns them.</summary>
        public static Variable[,] GetTable(VersionCode version, IPEndPoint endpoint, OctetString community, ObjectIdentifier table, int timeout, int maxRepetitions)
        {
            List<Variable> all = new List<Variable>();
            Variable last = new Variable(table);
            while (true)
            {
                ISnmpPdu pdu = Checked(SnmpMessage.Request(version, SnmpType.GetNextRequestPdu, community, new List<Variable> { new Variable(last.Id) }).Exchange(timeout, endpoint));
                Variable next = pdu.Variables[0];
                if (!next.Id.StartsWith(table) || next.Data.TypeCode == SnmpType.EndOfMibView)
                {
                    break;
                }
                all.Add(next);
                last = next;
            }
            int depth = table.ToNumerical().Length + 1;
            List<uint> columns = all.Select(v => v.Id.ToNumerical()[depth]).Distinct().ToList();
            List<string> rows = all.Select(v => string.Join(".", v.Id.ToNumerical().Skip(depth + 1))).Distinct().ToList();
            Variable[,] result = new Variable[rows.Count, columns.Count];
            foreach (Variable v in all)
            {
                uint[] n = v.Id.ToNumerical();
                result[rows.IndexOf(string.Join(".", n.Skip(depth + 1))), columns.IndexOf(n[depth])] = v;
            }
            return result;
        }

        /// <summary>Walks the subtree with v3 GetNext requests; returns how many variables were added to list.</summary>
        public static int BulkWalk(VersionCode version, IPEndPoint endpoint, OctetString userName, OctetString contextName, ObjectIdentifier table,
            IList<Variable> list, int timeout, int maxRepetitions, WalkMode mode, IPrivacyProvider privacy, ISnmpMessage report)
        {
            int count = 0;
            ObjectIdentifier last = table;
            while (true)
            {
                ISnmpMessage reply = SnmpMessage.Request(version, SnmpType.GetNextRequestPdu, userName, new List<Variable> { new Variable(last) }, contextName, 0, report)
                    .Exchange(timeout, endpoint);
                if (reply is ReportMessage)
                {
                    throw new ErrorException(GetErrorMessage(reply.PduBody.Variables[0].Id));
                }
                Variable next = Checked(reply).Variables[0];
                if ((mode == WalkMode.WithinSubtree && !next.Id.StartsWith(table)) || next.Data.TypeCode == SnmpType.EndOfMibView)
                {
                    return count;
                }
                list.Add(next);
                count++;
                last = next.Id;
            }
        }

        private static ISnmpPdu Checked(ISnmpMessage reply)
        {
            ISnmpPdu pdu = reply.PduBody;
            if (pdu.ErrorStatus.ToInt32() != 0)
            {
                throw new ErrorException("SNMP error status " + pdu.ErrorStatus + " at index " + pdu.ErrorIndex);
            }
            return pdu;
        }
    }
}

// Stand-in for Lextm.SharpSnmpLib: SNMP values and their BER encoding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    public enum VersionCode
    {
        V1 = 0,
        V2 = 1,
        V3 = 3
    }

    public enum SnmpType
    {
        Integer32 = 0x02,
        OctetString = 0x04,
        Null = 0x05,
        ObjectIdentifier = 0x06,
        Sequence = 0x30,
        IPAddress = 0x40,
        Counter32 = 0x41,
        Gauge32 = 0x42,
        TimeTicks = 0x43,
        Counter64 = 0x46,
        NoSuchObject = 0x80,
        NoSuchInstance = 0x81,
        EndOfMibView = 0x82,
        GetRequestPdu = 0xA0,
        GetNextRequestPdu = 0xA1,
        ResponsePdu = 0xA2,
        SetRequestPdu = 0xA3,
        GetBulkRequestPdu = 0xA5,
        ReportPdu = 0xA8
    }

    public interface ISnmpData
    {
        SnmpType TypeCode { get; }
        byte[] GetContent();
    }

    public sealed class Integer32 : ISnmpData
    {
        private readonly int m_Value;
        public Integer32(int value) { m_Value = value; }
        public SnmpType TypeCode { get { return SnmpType.Integer32; } }
        public int ToInt32() { return m_Value; }
        public byte[] GetContent() { return Ber.IntegerContent(m_Value); }
        public override string ToString() { return m_Value.ToString(); }
    }

    public sealed class OctetString : ISnmpData
    {
        private readonly byte[] m_Raw;
        public OctetString(string text) { m_Raw = Encoding.UTF8.GetBytes(text ?? ""); }
        public OctetString(byte[] raw) { m_Raw = raw ?? new byte[0]; }
        public SnmpType TypeCode { get { return SnmpType.OctetString; } }
        public byte[] GetRaw() { return (byte[])m_Raw.Clone(); }
        public byte[] GetContent() { return m_Raw; }
        public override string ToString() { return Encoding.UTF8.GetString(m_Raw); }
    }

    public sealed class Null : ISnmpData
    {
        public SnmpType TypeCode { get { return SnmpType.Null; } }
        public byte[] GetContent() { return new byte[0]; }
        public override string ToString() { return "Null"; }
    }

    public sealed class ObjectIdentifier : ISnmpData, IEquatable<ObjectIdentifier>
    {
        private readonly uint[] m_Parts;

        public ObjectIdentifier(string text)
        {
            m_Parts = text.Trim().TrimStart('.').Split('.').Select(uint.Parse).ToArray();
        }

        public ObjectIdentifier(uint[] parts) { m_Parts = parts; }

        public SnmpType TypeCode { get { return SnmpType.ObjectIdentifier; } }
        public uint[] ToNumerical() { return (uint[])m_Parts.Clone(); }

        public byte[] GetContent()
        {
            MemoryStream s = new MemoryStream();
            s.WriteByte((byte)(m_Parts[0] * 40 + (m_Parts.Length > 1 ? m_Parts[1] : 0)));
            for (int i = 2; i < m_Parts.Length; i++)
            {
                Ber.WriteBase128(s, m_Parts[i]);
            }
            return s.ToArray();
        }

        public bool StartsWith(ObjectIdentifier prefix)
        {
            return m_Parts.Length > prefix.m_Parts.Length && prefix.m_Parts.SequenceEqual(m_Parts.Take(prefix.m_Parts.Length));
        }

        public bool Equals(ObjectIdentifier other) { return !ReferenceEquals(other, null) && m_Parts.SequenceEqual(other.m_Parts); }
        public override bool Equals(object obj) { return Equals(obj as ObjectIdentifier); }
        public override int GetHashCode() { return ToString().GetHashCode(); }
        public static bool operator ==(ObjectIdentifier a, ObjectIdentifier b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static bool operator !=(ObjectIdentifier a, ObjectIdentifier b) { return !(a == b); }
        public override string ToString() { return string.Join(".", m_Parts); }
    }

    /// <summary>Any other value as it came over the wire (counters, gauges, time ticks, addresses, exceptions).</summary>
    public sealed class RawData : ISnmpData
    {
        private readonly SnmpType m_Type;
        private readonly byte[] m_Content;
        public RawData(SnmpType type, byte[] content) { m_Type = type; m_Content = content; }
        public SnmpType TypeCode { get { return m_Type; } }
        public byte[] GetContent() { return m_Content; }

        public override string ToString()
        {
            if (m_Type == SnmpType.IPAddress && m_Content.Length == 4)
            {
                return string.Join(".", m_Content);
            }
            if (m_Type == SnmpType.Counter32 || m_Type == SnmpType.Gauge32 || m_Type == SnmpType.TimeTicks || m_Type == SnmpType.Counter64)
            {
                ulong v = 0;
                foreach (byte b in m_Content) { v = (v << 8) | b; }
                return v.ToString();
            }
            return m_Type.ToString();
        }
    }

    public sealed class Variable
    {
        public Variable(ObjectIdentifier id) : this(id, new Null()) { }
        public Variable(ObjectIdentifier id, ISnmpData data) { Id = id; Data = data; }
        public ObjectIdentifier Id { get; private set; }
        public ISnmpData Data { get; private set; }
        public override string ToString() { return Id + ": " + Data; }
    }

    /// <summary>Definite-length BER as SNMP uses it.</summary>
    public static class Ber
    {
        public static byte[] Encode(ISnmpData data) { return Tlv((byte)data.TypeCode, data.GetContent()); }

        public static byte[] Tlv(byte type, byte[] content)
        {
            MemoryStream s = new MemoryStream();
            s.WriteByte(type);
            if (content.Length < 0x80)
            {
                s.WriteByte((byte)content.Length);
            }
            else
            {
                byte[] len = BitConverter.GetBytes(content.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                s.WriteByte((byte)(0x80 | len.Length));
                s.Write(len, 0, len.Length);
            }
            s.Write(content, 0, content.Length);
            return s.ToArray();
        }

        public static byte[] Sequence(byte type, params byte[][] items)
        {
            return Tlv(type, items.SelectMany(i => i).ToArray());
        }

        public static byte[] IntegerContent(long value)
        {
            List<byte> bytes = new List<byte>(BitConverter.GetBytes(value).Reverse());
            while (bytes.Count > 1 && ((bytes[0] == 0 && (bytes[1] & 0x80) == 0) || (bytes[0] == 0xFF && (bytes[1] & 0x80) != 0)))
            {
                bytes.RemoveAt(0);
            }
            return bytes.ToArray();
        }

        internal static void WriteBase128(Stream s, uint value)
        {
            Stack<byte> parts = new Stack<byte>();
            parts.Push((byte)(value & 0x7F));
            while ((value >>= 7) > 0)
            {
                parts.Push((byte)(0x80 | (value & 0x7F)));
            }
            foreach (byte b in parts) { s.WriteByte(b); }
        }

        /// <summary>Reads one TLV at pos; returns its type and content and moves pos past it.</summary>
        public static byte Read(byte[] buffer, ref int pos, out byte[] content)
        {
            byte type = buffer[pos++];
            int length = buffer[pos++];
            if ((length & 0x80) != 0)
            {
                int n = length & 0x7F;
                length = 0;
                for (int i = 0; i < n; i++) { length = (length << 8) | buffer[pos++]; }
            }
            content = new byte[length];
            Array.Copy(buffer, pos, content, 0, length);
            pos += length;
            return type;
        }

        public static List<KeyValuePair<byte, byte[]>> ReadAll(byte[] content)
        {
            List<KeyValuePair<byte, byte[]>> items = new List<KeyValuePair<byte, byte[]>>();
            int pos = 0;
            while (pos < content.Length)
            {
                byte[] inner;
                byte type = Read(content, ref pos, out inner);
                items.Add(new KeyValuePair<byte, byte[]>(type, inner));
            }
            return items;
        }

        public static ISnmpData Decode(byte type, byte[] content)
        {
            switch ((SnmpType)type)
            {
                case SnmpType.Integer32:
                    long v = (content.Length > 0 && (content[0] & 0x80) != 0) ? -1 : 0;
                    foreach (byte b in content) { v = (v << 8) | b; }
                    return new Integer32((int)v);
                case SnmpType.OctetString:
                    return new OctetString(content);
                case SnmpType.Null:
                    return new Null();
                case SnmpType.ObjectIdentifier:
                    List<uint> parts = new List<uint> { (uint)(content[0] / 40), (uint)(content[0] % 40) };
                    uint acc = 0;
                    for (int i = 1; i < content.Length; i++)
                    {
                        acc = (acc << 7) | (uint)(content[i] & 0x7F);
                        if ((content[i] & 0x80) == 0) { parts.Add(acc); acc = 0; }
                    }
                    return new ObjectIdentifier(parts.ToArray());
                default:
                    return new RawData((SnmpType)type, content);
            }
        }
    }
}

// Stand-in for websocket-sharp: RFC 6455 frame reading and writing, and the HTTP/1.1 handshake text.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WebSocketSharp
{
    internal sealed class Frame
    {
        public const byte Continuation = 0x0;
        public const byte Text = 0x1;
        public const byte Binary = 0x2;
        public const byte Close = 0x8;
        public const byte Ping = 0x9;
        public const byte Pong = 0xA;

        private const string AcceptGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        private static readonly RandomNumberGenerator random = RandomNumberGenerator.Create();

        public bool Fin;
        public byte Opcode;
        public byte[] Payload;

        /// <summary>Reads one frame; null when the stream ended before a frame header.</summary>
        public static Frame Read(Stream stream)
        {
            var head = new byte[2];
            if (!ReadExactly(stream, head, 0, 1))
            {
                return null;
            }
            ReadFully(stream, head, 1, 1);
            long length = head[1] & 0x7F;
            if (length == 126)
            {
                var ext = ReadBytes(stream, 2);
                length = (ext[0] << 8) | ext[1];
            }
            else if (length == 127)
            {
                var ext = ReadBytes(stream, 8);
                length = 0;
                foreach (var b in ext)
                {
                    length = (length << 8) | b;
                }
                if (length > int.MaxValue)
                {
                    throw new InvalidDataException("Frame too large.");
                }
            }
            var masked = (head[1] & 0x80) != 0;
            var mask = masked ? ReadBytes(stream, 4) : null;
            var payload = ReadBytes(stream, (int)length);
            if (masked)
            {
                for (var i = 0; i < payload.Length; i++)
                {
                    payload[i] ^= mask[i % 4];
                }
            }
            return new Frame { Fin = (head[0] & 0x80) != 0, Opcode = (byte)(head[0] & 0x0F), Payload = payload };
        }

        /// <summary>A client masks every frame it sends; a server never does.</summary>
        public static byte[] Build(byte opcode, byte[] payload, bool mask)
        {
            payload = payload ?? new byte[0];
            var output = new MemoryStream();
            output.WriteByte((byte)(0x80 | opcode));
            var maskBit = mask ? 0x80 : 0;
            if (payload.Length < 126)
            {
                output.WriteByte((byte)(maskBit | payload.Length));
            }
            else if (payload.Length <= ushort.MaxValue)
            {
                output.WriteByte((byte)(maskBit | 126));
                output.WriteByte((byte)(payload.Length >> 8));
                output.WriteByte((byte)payload.Length);
            }
            else
            {
                output.WriteByte((byte)(maskBit | 127));
                for (var shift = 56; shift >= 0; shift -= 8)
                {
                    output.WriteByte((byte)((long)payload.Length >> shift));
                }
            }
            if (mask)
            {
                var key = new byte[4];
                random.GetBytes(key);
                output.Write(key, 0, 4);
                for (var i = 0; i < payload.Length; i++)
                {
                    output.WriteByte((byte)(payload[i] ^ key[i % 4]));
                }
            }
            else
            {
                output.Write(payload, 0, payload.Length);
            }
            return output.ToArray();
        }

        public static byte[] ClosePayload(ushort code, string reason)
        {
            var text = Encoding.UTF8.GetBytes(reason ?? "");
            var payload = new byte[2 + text.Length];
            payload[0] = (byte)(code >> 8);
            payload[1] = (byte)code;
            Buffer.BlockCopy(text, 0, payload, 2, text.Length);
            return payload;
        }

        public static string CreateKey()
        {
            var key = new byte[16];
            random.GetBytes(key);
            return Convert.ToBase64String(key);
        }

        public static string AcceptFor(string key)
        {
            using (var sha1 = SHA1.Create())
            {
                return Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + AcceptGuid)));
            }
        }

        /// <summary>
        /// Reads a request or status line and its headers up to the blank line, byte by byte so that
        /// no frame bytes that follow are consumed.
        /// </summary>
        public static string ReadHead(Stream stream, NameValueCollection headers)
        {
            var lines = new StringBuilder();
            var last4 = 0;
            var count = 0;
            while (true)
            {
                var b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException("Connection closed during the HTTP handshake.");
                }
                if (++count > 65536)
                {
                    throw new InvalidDataException("HTTP header too large.");
                }
                lines.Append((char)b);
                last4 = (last4 << 8) | b;
                if (last4 == 0x0D0A0D0A)
                {
                    break;
                }
            }
            var all = lines.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
            for (var i = 1; i < all.Length; i++)
            {
                var colon = all[i].IndexOf(':');
                if (colon > 0)
                {
                    headers.Add(all[i].Substring(0, colon).Trim(), all[i].Substring(colon + 1).Trim());
                }
            }
            return all[0];
        }

        public static void WriteText(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            var buffer = new byte[count];
            ReadFully(stream, buffer, 0, count);
            return buffer;
        }

        private static void ReadFully(Stream stream, byte[] buffer, int offset, int count)
        {
            if (!ReadExactly(stream, buffer, offset, count))
            {
                throw new EndOfStreamException("Connection closed inside a frame.");
            }
        }

        private static bool ReadExactly(Stream stream, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                var read = stream.Read(buffer, offset, count);
                if (read <= 0)
                {
                    return false;
                }
                offset += read;
                count -= read;
            }
            return true;
        }
    }
}

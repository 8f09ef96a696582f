// Stand-in for the printer SDK: the plain HTTP/SOAP listener devices post their requests and reports to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;
using DRADEVIO.OpenAPISDK.BaseLayer.DevRequest;
using DRADEVIO.OpenAPISDK.Common.Logging;

namespace DRADEVIO.OpenAPISDK.Common.Util
{
    /// <summary>
    /// Listens on one port. Each POST carries a SOAP envelope (optionally as the root part of a
    /// multipart/related body with one attachment); the first element of the Body names the
    /// message, and the handler registered for that name and the sender's address is called. A
    /// request handler's DevResponse goes back in a SOAP envelope; a report gets an empty one.
    /// </summary>
    internal class SoapServer : IDisposable
    {
        private const string SOAP_ENV = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly int m_Port;
        private readonly DevReqDatList m_DevReqList = new DevReqDatList();
        private readonly List<TcpListener> m_Listeners = new List<TcpListener>();
        private volatile bool m_Stop;

        public SoapServer(int listenPort)
        {
            m_Port = listenPort;
            CallbackTimeout = DevReqManager.DEFAULT_CALLBACK_TIMEOUT;
            KeepAliveTimeout = DevReqManager.DEFAULT_KEEPALIVE_TIMEOUT;
            SslProtocolType = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
        }

        public int ListeningPort { get { return m_Port; } }
        public DevReqDatList DevReqList { get { return m_DevReqList; } }
        public LoggingAbstract Log { get; set; }
        public int CallbackTimeout { get; set; }
        public int KeepAliveTimeout { get; set; }
        public string HostIpAddr { get; set; }
        public bool ClientCertificateRequired { get; set; }
        public X509Certificate2 Certificate { get; set; }
        public SslProtocols SslProtocolType { get; set; }
        public Thread Server { get; set; }
        public Thread ServerIPv6 { get; set; }

        public void DevReqServerThread()
        {
            Listen(new TcpListener(IPAddress.Any, m_Port));
        }

        /// <summary>Without an IPv4 thread beside it, the IPv6 socket also takes IPv4 clients; where IPv6 cannot bind, IPv4 is used.</summary>
        public void DevReqServerIPv6Thread()
        {
            TcpListener listener;
            try
            {
                listener = new TcpListener(IPAddress.IPv6Any, m_Port);
                if (Server == null)
                {
                    listener.Server.DualMode = true;
                }
                listener.Start();
            }
            catch (SocketException)
            {
                if (Server != null)
                {
                    return;
                }
                listener = new TcpListener(IPAddress.Any, m_Port);
            }
            Listen(listener);
        }

        private void Listen(TcpListener listener)
        {
            try
            {
                lock (m_Listeners)
                {
                    if (m_Stop)
                    {
                        return;
                    }
                    listener.Start();
                    m_Listeners.Add(listener);
                }
                while (!m_Stop)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(Serve, client);
                }
            }
            catch (Exception e)
            {
                if (!m_Stop && Log != null)
                {
                    Log.Fatal(HostIpAddr, "SoapServer.Listen() port " + m_Port, e);
                }
            }
        }

        private void Serve(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                client.ReceiveTimeout = KeepAliveTimeout;
                client.SendTimeout = CallbackTimeout;
                IPAddress remote = ((IPEndPoint)client.Client.RemoteEndPoint).Address;
                if (remote.IsIPv4MappedToIPv6)
                {
                    remote = remote.MapToIPv4();
                }
                Stream stream = client.GetStream();
                if (Certificate != null)
                {
                    SslStream ssl = new SslStream(stream, false);
                    ssl.AuthenticateAsServer(Certificate, ClientCertificateRequired, SslProtocolType, false);
                    stream = ssl;
                }
                using (stream)
                {
                    Handle(stream, remote.ToString());
                }
            }
            catch (Exception e)
            {
                if (Log != null)
                {
                    Log.Fatal(HostIpAddr, "SoapServer.Serve() catch Exception", e);
                }
            }
            finally
            {
                client.Close();
            }
        }

        private void Handle(Stream stream, string address)
        {
            WebHeaderCollection headers = new WebHeaderCollection();
            string requestLine = ReadLine(stream);
            string line;
            while (!string.IsNullOrEmpty(line = ReadLine(stream)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    headers.Add(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
                }
            }
            byte[] body = ReadBody(stream, headers);

            byte[] xml = body;
            Stream attachment = null;
            string contentType = headers["Content-Type"] ?? "";
            string boundary = GetParameter(contentType, "boundary");
            if (contentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase) && boundary != null)
            {
                List<byte[]> parts = SplitMultipart(body, boundary);
                xml = parts.Count > 0 ? parts[0] : new byte[0];
                if (parts.Count > 1)
                {
                    attachment = new MemoryStream(parts[1]);
                }
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.PreserveWhitespace = true;
            doc.LoadXml(Encoding.UTF8.GetString(xml));
            XmlElement message = FirstBodyElement(doc);
            string messageName = message == null ? null : message.LocalName;
            if (Log != null)
            {
                Log.OpenAPIMessage(address, "Receive " + requestLine, messageName, headers, doc.OuterXml, null);
            }

            object callback = messageName == null ? null : m_DevReqList.GetCallback(messageName, address);
            DeviceNetDescription deviceInfo = new DeviceNetDescription();
            deviceInfo.IPAddress = address;
            DevReqCallbackArg arg = new DevReqCallbackArg(null, deviceInfo, messageName, doc, ReadFunctionVersion(message), attachment);

            if (callback is DevReqHandler)
            {
                DevResponse res = ((DevReqHandler)callback)(this, arg);
                WriteResponse(stream, 200, "OK", res == null ? null : res.OpenAPIMessageString,
                    res == null ? null : res.AttachStream, res == null ? null : res.ContentID);
            }
            else if (callback is DevRptHandler)
            {
                ((DevRptHandler)callback)(this, arg);
                WriteResponse(stream, 200, "OK", null, null, null);
            }
            else
            {
                WriteResponse(stream, 500, "Internal Server Error",
                    "<SOAP-ENV:Fault><faultcode>SOAP-ENV:Client</faultcode><faultstring>UnknownMessage</faultstring></SOAP-ENV:Fault>", null, null);
            }
        }

        private static XmlElement FirstBodyElement(XmlDocument doc)
        {
            XmlNodeList bodies = doc.GetElementsByTagName("Body", SOAP_ENV);
            XmlNode parent = bodies.Count > 0 ? bodies[0] : doc.DocumentElement;
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement)
                {
                    return (XmlElement)node;
                }
            }
            return null;
        }

        private static FunctionVersion ReadFunctionVersion(XmlElement message)
        {
            if (message == null)
            {
                return new FunctionVersion();
            }
            foreach (XmlNode node in message.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == "FunctionVersion")
                {
                    return new FunctionVersion(
                        int.Parse(ChildText(node, "ApplicationType") ?? "0"),
                        short.Parse(ChildText(node, "Major") ?? "0"),
                        short.Parse(ChildText(node, "Minor") ?? "0"),
                        ChildText(node, "Special"));
                }
            }
            return new FunctionVersion();
        }

        private static string ChildText(XmlNode parent, string localName)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == localName)
                {
                    return node.InnerText.Trim();
                }
            }
            return null;
        }

        private void WriteResponse(Stream stream, int status, string reason, string message, Stream attach, string contentId)
        {
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"" + SOAP_ENV + "\"><SOAP-ENV:Body>"
                + (message ?? "") + "</SOAP-ENV:Body></SOAP-ENV:Envelope>";
            MemoryStream body = new MemoryStream();
            string contentType = "text/xml; charset=utf-8";
            byte[] xml = Encoding.UTF8.GetBytes(envelope);
            if (attach != null)
            {
                string boundary = "MIME_boundary_" + Guid.NewGuid().ToString("N");
                contentType = "multipart/related; type=\"text/xml\"; boundary=\"" + boundary + "\"";
                WriteAscii(body, "--" + boundary + "\r\nContent-Type: text/xml; charset=utf-8\r\n\r\n");
                body.Write(xml, 0, xml.Length);
                WriteAscii(body, "\r\n--" + boundary + "\r\nContent-Type: application/octet-stream\r\nContent-Transfer-Encoding: binary\r\n"
                    + "Content-ID: <" + (contentId ?? "attachment") + ">\r\n\r\n");
                attach.CopyTo(body);
                WriteAscii(body, "\r\n--" + boundary + "--\r\n");
            }
            else
            {
                body.Write(xml, 0, xml.Length);
            }
            WriteAscii(stream, "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + contentType
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            body.WriteTo(stream);
            stream.Flush();
        }

        private static void WriteAscii(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1 && b != '\n')
            {
                if (b != '\r')
                {
                    sb.Append((char)b);
                }
            }
            return (b == -1 && sb.Length == 0) ? null : sb.ToString();
        }

        private static byte[] ReadBody(Stream stream, WebHeaderCollection headers)
        {
            MemoryStream body = new MemoryStream();
            if ((headers["Transfer-Encoding"] ?? "").IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                int size;
                while ((size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16)) > 0)
                {
                    ReadExactly(stream, body, size);
                    ReadLine(stream);
                }
                while (!string.IsNullOrEmpty(ReadLine(stream)))
                {
                }
            }
            else
            {
                ReadExactly(stream, body, int.Parse(headers["Content-Length"] ?? "0"));
            }
            return body.ToArray();
        }

        private static void ReadExactly(Stream stream, MemoryStream target, int count)
        {
            byte[] buffer = new byte[8192];
            while (count > 0)
            {
                int read = stream.Read(buffer, 0, Math.Min(buffer.Length, count));
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }
                target.Write(buffer, 0, read);
                count -= read;
            }
        }

        private static string GetParameter(string contentType, string name)
        {
            foreach (string part in contentType.Split(';'))
            {
                string p = part.Trim();
                if (p.StartsWith(name + "=", StringComparison.OrdinalIgnoreCase))
                {
                    return p.Substring(name.Length + 1).Trim('"');
                }
            }
            return null;
        }

        /// <summary>Bodies of the parts between the boundaries, each without its part headers.</summary>
        private static List<byte[]> SplitMultipart(byte[] body, string boundary)
        {
            List<byte[]> parts = new List<byte[]>();
            byte[] marker = Encoding.ASCII.GetBytes("--" + boundary);
            int pos = IndexOf(body, marker, 0);
            while (pos >= 0)
            {
                int start = pos + marker.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-')
                {
                    break;
                }
                int next = IndexOf(body, marker, start);
                if (next < 0)
                {
                    break;
                }
                int headersEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                if (headersEnd >= 0 && headersEnd < next)
                {
                    int dataStart = headersEnd + 4;
                    int dataEnd = next;
                    if (dataEnd >= 2 && body[dataEnd - 2] == '\r' && body[dataEnd - 1] == '\n')
                    {
                        dataEnd -= 2;
                    }
                    byte[] data = new byte[Math.Max(dataEnd - dataStart, 0)];
                    Array.Copy(body, dataStart, data, 0, data.Length);
                    parts.Add(data);
                }
                pos = next;
            }
            return parts;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        public void Dispose()
        {
            lock (m_Listeners)
            {
                m_Stop = true;
                foreach (TcpListener listener in m_Listeners)
                {
                    listener.Stop();
                }
                m_Listeners.Clear();
            }
        }
    }
}

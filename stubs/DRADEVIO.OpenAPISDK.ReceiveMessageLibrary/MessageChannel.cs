// Stand-in for the printer SDK: one message library's traffic: device requests/reports arrive through this receive side as XML and reach the library's typed events; application requests go to the device as a SOAP POST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.DeviceCommunicationSettingNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    public class MessageChannel
    {
        public const string MessageNamespace = "http://www.dradevio.com/service/ExtOpenAPI";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly Func<string, Delegate> m_HandlerOf;
        private readonly string[] m_Requests;
        private readonly string[] m_Reports;
        private readonly List<ReceiveEventInfo> m_Registered = new List<ReceiveEventInfo>();
        private string m_IPAddress;
        private ReceiveSetting m_ReceiveSetting;
        private MessageInfo[] m_MessageInfos;

        public MessageChannel(Func<string, Delegate> handlerOf, string[] requests, string[] reports)
        {
            m_HandlerOf = handlerOf;
            m_Requests = requests;
            m_Reports = reports;
        }

        public void Start(string ipAddress, string macAddress, object deviceCommunicationSetting)
        {
            m_IPAddress = ipAddress;
            m_ReceiveSetting = new ReceiveSetting();
            CopyMembers(Member(deviceCommunicationSetting, "ReceiveSetting"), m_ReceiveSetting);
            FunctionVersion version = new FunctionVersion();
            CopyMembers(Member(Member(deviceCommunicationSetting, "FunctionVersionSetting"), "FunctionVersion"), version);
            List<MessageInfo> infos = new List<MessageInfo>();
            foreach (string name in m_Requests)
            {
                infos.Add(Register("DevReqExt" + name, MessageInfo.enumMessageType.DevReq, version, new DevReqMessageEventHandler((s, e) => OnRequest(name, e))));
            }
            foreach (string name in m_Reports)
            {
                infos.Add(Register("DevRptExt" + name, MessageInfo.enumMessageType.DevRpt, version, new DevRptMessageEventHandler((s, e) => OnReport(name, e))));
            }
            m_MessageInfos = infos.ToArray();
            MainReceiveManagerSingleton.GetInstance().SetDevReqCallBack(ipAddress, m_ReceiveSetting, m_MessageInfos, macAddress);
        }

        public void Stop()
        {
            if (m_MessageInfos == null)
            {
                return;
            }
            MainReceiveManagerSingleton.GetInstance().DeleteDevReqCallBack(m_IPAddress, m_ReceiveSetting, m_MessageInfos);
            foreach (ReceiveEventInfo info in m_Registered)
            {
                ReceiveEventInfoList.GetInstance().RemoveEvent(info);
            }
            m_Registered.Clear();
            m_MessageInfos = null;
        }

        public string Send(string ipAddress, object deviceCommunicationSetting, object request, Type responseType, out object response)
        {
            response = null;
            object sendSetting = Member(deviceCommunicationSetting, "SendSetting");
            bool ssl = Member(sendSetting, "Ssl") as bool? ?? false;
            object port = Member(sendSetting, "Port");
            string url = (ssl ? "https" : "http") + "://" + ipAddress + (port == null || port.ToString() == "0" ? "" : ":" + port) + "/";
            try
            {
                HttpWebRequest web = (HttpWebRequest)WebRequest.Create(url);
                web.Method = "POST";
                // The device's self-signed certificate is taken for this request only.
                web.ServerCertificateValidationCallback = delegate { return true; };
                web.ContentType = "text/xml; charset=utf-8";
                object timeout = Member(sendSetting, "Timeout");
                if (timeout is int && (int)timeout > 0)
                {
                    web.Timeout = (int)timeout;
                }
                byte[] body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"" + SoapNamespace + "\"><s:Body>" + ToXml(request, request.GetType().Name) + "</s:Body></s:Envelope>");
                using (Stream stream = web.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse answer = web.GetResponse())
                using (StreamReader reader = new StreamReader(answer.GetResponseStream()))
                {
                    response = FromXml(reader.ReadToEnd(), responseType.Name, responseType);
                }
                return response == null ? "The device answered without " + responseType.Name + "." : null;
            }
            catch (Exception ex)
            {
                return "Not connected to the device " + ipAddress + ": " + ex.Message;
            }
        }

        public static object Status(Type statusType, string error)
        {
            object status = Activator.CreateInstance(statusType);
            SetMember(status, "TotalStatus", error == null ? "1" : "2");
            if (error != null)
            {
                Type listType = MemberType(statusType, "ErrorInfoList");
                if (listType != null)
                {
                    object list = Activator.CreateInstance(listType);
                    Type arrayType = MemberType(listType, "StatusErrorInfo");
                    if (arrayType != null && arrayType.IsArray)
                    {
                        object item = Activator.CreateInstance(arrayType.GetElementType());
                        foreach (string name in new[] { "Description", "ErrorDescription", "Message", "Detail" })
                        {
                            SetMember(item, name, error);
                        }
                        Array array = Array.CreateInstance(arrayType.GetElementType(), 1);
                        array.SetValue(item, 0);
                        SetMember(list, "StatusErrorInfo", array);
                    }
                    SetMember(status, "ErrorInfoList", list);
                }
            }
            return status;
        }

        public static string ToXml(object value, string elementName)
        {
            XmlSerializer serializer = Serializer(value.GetType(), elementName, MessageNamespace);
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                serializer.Serialize(writer, value);
            }
            return text.ToString();
        }

        public static object FromXml(string xml, string elementName, Type type)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            XmlNodeList nodes = document.GetElementsByTagName(elementName, "*");
            if (nodes.Count == 0)
            {
                return null;
            }
            XmlNode message = nodes[0];
            XmlNode firstChild = message.SelectSingleNode("*");
            if (firstChild != null && firstChild.NamespaceURI.Length == 0 && message.NamespaceURI.Length > 0)
            {
                // A prefixed message element (<m:DevReqExt... xmlns:m=...>) with unqualified content.
                XmlDocument plain = new XmlDocument();
                plain.AppendChild(plain.CreateElement(elementName));
                foreach (XmlNode child in message.ChildNodes)
                {
                    plain.DocumentElement.AppendChild(plain.ImportNode(child, true));
                }
                message = plain.DocumentElement;
            }
            XmlSerializer serializer = Serializer(type, elementName, message.NamespaceURI);
            using (XmlNodeReader reader = new XmlNodeReader(message))
            {
                return serializer.Deserialize(reader);
            }
        }

        private static readonly Dictionary<string, XmlSerializer> s_Serializers = new Dictionary<string, XmlSerializer>();

        // A message library declares a FunctionVersion (and other) type per message namespace beside
        // the common one, and the serializer refuses two types of one XML type name; each class of the
        // library gets its full name as XML type name (the element names on the wire stay as they are).
        private static XmlSerializer Serializer(Type type, string elementName, string ns)
        {
            string key = type.AssemblyQualifiedName + "|" + elementName + "|" + ns;
            lock (s_Serializers)
            {
                XmlSerializer serializer;
                if (!s_Serializers.TryGetValue(key, out serializer))
                {
                    XmlAttributeOverrides overrides = new XmlAttributeOverrides();
                    foreach (Type member in type.Assembly.GetTypes())
                    {
                        if (member.IsPublic && member.IsClass)
                        {
                            overrides.Add(member, new XmlAttributes { XmlType = new XmlTypeAttribute(member.FullName.Replace('.', '_')) });
                        }
                    }
                    serializer = new XmlSerializer(type, overrides, null, new XmlRootAttribute(elementName) { Namespace = ns }, null);
                    s_Serializers.Add(key, serializer);
                }
                return serializer;
            }
        }

        private MessageInfo Register(string messageName, MessageInfo.enumMessageType type, FunctionVersion version, object handler)
        {
            ReceiveEventInfo info = new ReceiveEventInfo();
            info.Address = m_IPAddress;
            info.ListenPort = m_ReceiveSetting.Port;
            info.MessageName = messageName;
            info.FunctionVersion = version;
            info.Event = handler;
            ReceiveEventInfoList.GetInstance().SetEvent(info);
            m_Registered.Add(info);
            MessageInfo message = new MessageInfo();
            message.MessageName = messageName;
            message.MessageType = type;
            return message;
        }

        private void OnRequest(string name, DevRequestEventArgs e)
        {
            Delegate handler = m_HandlerOf(name);
            if (handler == null)
            {
                throw new InvalidOperationException("No handler for DevReqExt" + name + ".");
            }
            object args = Activator.CreateInstance(handler.GetType().GetMethod("Invoke").GetParameters()[1].ParameterType);
            SetMember(args, "IPAddress", e.IPAddress);
            object request = FromXml(e.Request.Message, "DevReqExt" + name, MemberType(args.GetType(), "Request"));
            SetMember(request, "FileStream", e.Request.FileStream);
            SetMember(args, "Request", request);
            handler.DynamicInvoke(this, args);
            object response = Member(args, "Response");
            e.Response.Message = response == null ? null : ToXml(response, "DevResExt" + name);
            e.Response.FileStream = Member(response, "FileStream") as Stream;
        }

        private void OnReport(string name, DevReportEventArgs e)
        {
            Delegate handler = m_HandlerOf(name);
            if (handler == null)
            {
                return;
            }
            object args = Activator.CreateInstance(handler.GetType().GetMethod("Invoke").GetParameters()[1].ParameterType);
            SetMember(args, "IPAddress", e.IPAddress);
            SetMember(args, "Report", FromXml(e.Report.Message, "DevRptExt" + name, MemberType(args.GetType(), "Report")));
            handler.DynamicInvoke(this, args);
        }

        private static void CopyMembers(object source, object target)
        {
            if (source == null)
            {
                return;
            }
            foreach (PropertyInfo property in target.GetType().GetProperties())
            {
                object value = Member(source, property.Name);
                if (value != null && property.CanWrite)
                {
                    try
                    {
                        property.SetValue(target, property.PropertyType.IsEnum ? Enum.ToObject(property.PropertyType, Convert.ToInt32(value)) : Convert.ChangeType(value, property.PropertyType));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private static Type MemberType(Type type, string name)
        {
            PropertyInfo property = type.GetProperty(name);
            if (property != null)
            {
                return property.PropertyType;
            }
            FieldInfo field = type.GetField(name);
            return field == null ? null : field.FieldType;
        }

        private static object Member(object owner, string name)
        {
            if (owner == null)
            {
                return null;
            }
            PropertyInfo property = owner.GetType().GetProperty(name);
            if (property != null)
            {
                return property.GetValue(owner, null);
            }
            FieldInfo field = owner.GetType().GetField(name);
            return field == null ? null : field.GetValue(owner);
        }

        private static void SetMember(object owner, string name, object value)
        {
            if (owner == null)
            {
                return;
            }
            PropertyInfo property = owner.GetType().GetProperty(name);
            if (property != null && property.CanWrite && (value == null || property.PropertyType.IsInstanceOfType(value)))
            {
                property.SetValue(owner, value, null);
                return;
            }
            FieldInfo field = owner.GetType().GetField(name);
            if (field != null && (value == null || field.FieldType.IsInstanceOfType(value)))
            {
                field.SetValue(owner, value);
            }
        }
    }
}

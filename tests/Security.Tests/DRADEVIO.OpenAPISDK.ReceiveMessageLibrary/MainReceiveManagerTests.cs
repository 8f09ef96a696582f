using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.DeviceCommunicationSettingNS;
using Xunit;

namespace Security.Tests.KmSdkReceive
{
    public class MainReceiveManagerTests
    {
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static string Envelope(string name, string type)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body>"
                + "<m:" + name + " xmlns:m=\"http://www.dradevio.com/service/ExtOpenAPI\"><FunctionVersion><ApplicationType>" + type
                + "</ApplicationType><Major>4</Major><Minor>9</Minor><Special>0</Special></FunctionVersion><UserName>alice</UserName></m:" + name
                + "></SOAP-ENV:Body></SOAP-ENV:Envelope>";
        }

        private static string Post(int port, string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                try
                {
                    return client.UploadString("http://127.0.0.1:" + port + "/", body);
                }
                catch (WebException e)
                {
                    using (StreamReader r = new StreamReader(e.Response.GetResponseStream()))
                    {
                        return r.ReadToEnd();
                    }
                }
            }
        }

        private static ReceiveEventInfo Register(int port, string name, object handler)
        {
            ReceiveEventInfo info = new ReceiveEventInfo();
            info.Address = "127.0.0.1";
            info.ListenPort = port;
            info.MessageName = name;
            info.FunctionVersion = new FunctionVersion { ApplicationType = "7", Major = "4", Minor = "9", Special = "0" };
            info.Event = handler;
            ReceiveEventInfoList.GetInstance().SetEvent(info);
            return info;
        }

        [Fact]
        public void Device_requests_reach_the_registered_handler_and_get_its_answer_or_an_error_reply()
        {
            int port = FreePort();
            string seen = null;
            Register(port, "DevReqExtAuthenticate", new DevReqMessageEventHandler((s, e) =>
            {
                seen = e.IPAddress + "|" + e.Request.Message;
                e.Response.Message = "<DevResExtAuthenticate><Result>OK</Result></DevResExtAuthenticate>";
            }));
            Register(port, "DevReqExtGetData", new DevReqMessageEventHandler((s, e) => { throw new InvalidOperationException("no data"); }));
            ReceiveSetting setting = new ReceiveSetting { Port = (ushort)port, Timeout = 5000, KeepAliveTimeout = 5000 };
            MessageInfo[] messages =
            {
                new MessageInfo { MessageName = "DevReqExtAuthenticate", MessageType = MessageInfo.enumMessageType.DevReq },
                new MessageInfo { MessageName = "DevReqExtGetData", MessageType = MessageInfo.enumMessageType.DevReq },
                new MessageInfo { MessageName = "DevReqExtGetScreen", MessageType = MessageInfo.enumMessageType.DevReq }
            };
            MainReceiveManager manager = new MainReceiveManager();
            manager.SetDevReqCallBack("127.0.0.1", setting, messages, null);
            try
            {
                string answer = Post(port, Envelope("DevReqExtAuthenticate", "7"));
                Assert.Contains("<DevResExtAuthenticate><Result>OK</Result></DevResExtAuthenticate>", answer);
                Assert.StartsWith("127.0.0.1|", seen);
                Assert.Contains("<UserName>alice</UserName>", seen);

                string failed = Post(port, Envelope("DevReqExtGetData", "7"));
                Assert.Contains("<DevResExtGetData xmlns:m=\"http://www.dradevio.com/service/ExtOpenAPI\"><FunctionVersion><ApplicationType>7</ApplicationType>", failed);
                Assert.Contains("<ResultInfo>2</ResultInfo><ErrorInfo><Code>1</Code><Description>Application exception occurred:\\Message: no data", failed);

                string unknownVersion = Post(port, Envelope("DevReqExtAuthenticate", "8"));
                Assert.Contains("<Description>UnknownMessage</Description>", unknownVersion);
                Assert.Contains("</DevResExtAuthenticate>", unknownVersion);
            }
            finally
            {
                manager.DeleteDevReqCallBack("127.0.0.1", setting, messages);
            }
        }

        [Fact]
        public void Removing_registrations_rejects_null_arguments_with_the_sdk_exception()
        {
            MainReceiveManager manager = new MainReceiveManager();

            Assert.Throws<ArgumentNullException>(() => manager.SetDevReqCallBack(null, new ReceiveSetting(), new MessageInfo[0], null));
            Assert.Throws<SDKLibraryArgumentNullException>(() => manager.DeleteDevReqCallBack(null, new ReceiveSetting(), new MessageInfo[0]));
            Assert.Throws<SDKLibraryArgumentNullException>(() => manager.DeleteDevReqCallBack("127.0.0.1", null, new MessageInfo[0]));
        }
    }
}

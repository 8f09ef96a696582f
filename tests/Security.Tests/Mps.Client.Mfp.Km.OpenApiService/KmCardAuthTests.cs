using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Autofac;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Interfaces;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.OpenApiService;
using Mps.Client.Mfp.Km.OpenApiService.Implementation;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Security.Tests.SecureJobIndexerProxy;
using Xunit;

namespace Security.Tests.KmOpenApi
{
    public class KmCardAuthTests
    {
        /// <summary>A browser 5.1 authenticate from a device's card reader; the card data travels as the MIME attachment.</summary>
        private static string Authenticate(int port, string node, string product, byte[] card)
        {
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body>"
                + "<m:DevReqExtAuthenticate xmlns:m=\"http://www.dradevio.com/service/ExtOpenAPI\">"
                + "<ApplicationRegistration><Node>" + node + "</Node></ApplicationRegistration>"
                + "<DeviceInformation><DeviceID>00:11:22:33:44:55</DeviceID></DeviceInformation>"
                + "<AuthenticationDevice><Product>" + product + "</Product><CardType>2</CardType></AuthenticationDevice>"
                + "<FunctionVersion><ApplicationType>7</ApplicationType><Major>5</Major><Minor>1</Minor><Special></Special></FunctionVersion>"
                + "</m:DevReqExtAuthenticate></SOAP-ENV:Body></SOAP-ENV:Envelope>";
            var body = new MemoryStream();
            void Write(string text) { var bytes = Encoding.UTF8.GetBytes(text); body.Write(bytes, 0, bytes.Length); }
            Write("--card\r\nContent-Type: text/xml; charset=utf-8\r\n\r\n" + envelope + "\r\n");
            if (card != null)
            {
                Write("--card\r\nContent-Type: application/octet-stream\r\n\r\n");
                body.Write(card, 0, card.Length);
                Write("\r\n");
            }
            Write("--card--\r\n");
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "multipart/related; type=\"text/xml\"; boundary=\"card\"";
                return Encoding.UTF8.GetString(client.UploadData("http://127.0.0.1:" + port + "/", body.ToArray()));
            }
        }

        [Fact]
        public void A_card_swipe_at_the_device_is_accepted_and_queued_as_a_card_event_for_the_asset_session()
        {
            var log = new KmLog();
            var customerId = Guid.NewGuid();
            var assetId = Guid.NewGuid();
            var sessions = Km.Sessions(log, customerId, assetId);
            var cards = new KmCardEvents();
            var certificate = Path.GetTempFileName();
            var environment = new KmEnvironment { AuthListeningPort = Km.FreePort(), PullPrintListeningPort = Km.FreePort(), UseSsl = false, OpenApiCertificateFilePath = certificate };

            using (var container = Km.Container(log, environment, sessions, cards))
            {
                var service = container.Resolve<IAuthenticationBrowserService>();
                try
                {
                    service.Start();
                    var session = KmSession.Convert(sessions.GetSessionAsync(assetId).Result);
                    session.DevicePassword = "device-secret";

                    // A keystroking reader types the card number; the device is told to go on and keep the user's auth parameters.
                    var answer = Authenticate(environment.AuthListeningPort, assetId.ToString(), "Keyboard Emulation Card Reader", Encoding.ASCII.GetBytes("04A1B2C3"));
                    Assert.Contains("DevResExtAuthenticate", answer);
                    Assert.Contains("<ResultInfo>" + OAPConvert.ONOFF(true) + "</ResultInfo>", answer);
                    Assert.Contains("<AuthParameter>1</AuthParameter><AuthParameter>2</AuthParameter><AuthParameter>3</AuthParameter>", answer);

                    Assert.True(SpinWait.SpinUntil(() => cards.Written.Count == 1, 5000));
                    var swipe = cards.Written.Single();
                    Assert.Equal(("04A1B2C3", assetId, customerId, "CardSwipe", "device-secret", "127.0.0.1"),
                        (swipe.CardId, swipe.AssetId, swipe.CustomerId, swipe.EventType, swipe.DevicePassword, swipe.DeviceIpAddress));

                    // A card whose data the device could not read is refused with a message; nothing is queued.
                    var unreadable = Authenticate(environment.AuthListeningPort, assetId.ToString(), "Keyboard Emulation Card Reader", null);
                    Assert.Contains("<ResultInfo>" + OAPConvert.ONOFF(false) + "</ResultInfo>", unreadable);
                    Assert.Contains("Data from your card is invalid!", unreadable);

                    // A request whose node is not an asset id is refused before any session is read.
                    var stranger = Authenticate(environment.AuthListeningPort, "not-an-asset", "Keyboard Emulation Card Reader", Encoding.ASCII.GetBytes("04A1B2C3"));
                    Assert.Contains("<ResultInfo>" + OAPConvert.ONOFF(false) + "</ResultInfo>", stranger);
                    Thread.Sleep(200);
                    Assert.Single(cards.Written);
                }
                finally
                {
                    service.Stop();
                    File.Delete(certificate);
                }
            }
        }

        [Fact]
        public void The_function_limitation_answer_keeps_the_admin_s_colour_print_restriction()
        {
            var log = new KmLog();
            var assetId = Guid.NewGuid();
            var certificate = Path.GetTempFileName();
            var environment = new KmEnvironment { AuthListeningPort = Km.FreePort(), PullPrintListeningPort = Km.FreePort(), UseSsl = false, OpenApiCertificateFilePath = certificate };
            using (var container = Km.Container(log, environment, Km.Sessions(log, Guid.NewGuid(), assetId), new KmCardEvents()))
            {
                var service = (AuthenticationBrowserService)container.Resolve<IAuthenticationBrowserService>();
                service.OptionsProvider.AuthBrowserProvisioningOptions.FunctionLimitations.AllowPublicUserColorPrint = false;
                try
                {
                    service.Start();
                    var answer = Km.Post(environment.AuthListeningPort, "DevReqExtGetFunctionLimitation",
                        "<ApplicationRegistration><Node>" + assetId + "</Node></ApplicationRegistration><User><UserID>ann</UserID></User>", "7", "5.1");
                    // The device is told that colour printing is limited (the flag names the limit, so false gives "On").
                    Assert.Contains("<ColorPrint>" + OAPConvert.OFFON(false) + "</ColorPrint>", answer);
                }
                finally
                {
                    service.Stop();
                    File.Delete(certificate);
                }
            }
        }
    }
}

/*
 * Converts the set-default-application exchange. ToReqSdkIF maps a DevReqExtSetDefaultApplication
 * request onto a ReqSetDefaultApplication, and ToResMessage maps a ResSetDefaultApplication result
 * onto a DevResExtSetDefaultApplication reply. Each method fills only the target it creates,
 * through a member-path table passed to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevReqExtSetDefaultApplication

    internal class EventSetDefaultApplicationParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventSetDefaultApplicationParameter() { }

        public static IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
        {
            // Six pairs. DefaultApplicationInfo is the member this request is built around, and
            // Track and Langcode are also carried. Column one holds the message-type path and
            // column two the SDK path.
            string[,] names = new string[,]{
                {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"}
                ,{"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"}
                ,{"DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User"}
                ,{"DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo"}
                ,{"DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track"}
                ,{"DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode"}
            };
            // 処理記述
            IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication output = new IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();
            // False is passed because the target is the SDK type.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }

        public static MessageAuthBrowser5_0Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(IF.ResSetDefaultApplicationNS.ResSetDefaultApplication input)
        {
            // Two pairs, Result and Message. The reply keeps the same column order as the request
            // table even though data flows the other way.
            string[,] names = new string[,]{
                {"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"}
                ,{"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"}
            };
            // 処理記述
            MessageAuthBrowser5_0Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication output
                = new MessageAuthBrowser5_0Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
            // True is passed because the target is the message type.
            new CopyValue().CopyTo(true, names, input, output);
            return output;
        }
    }
    #endregion
}

/*
 * Converts the get-screen exchange between the browser message types and the SDK interface types:
 * a DevReqExtGetScreen request becomes a ReqGetScreen, and a ResGetScreen result becomes a
 * DevResExtGetScreen reply. Each method builds a table of member paths and passes it, the source
 * and a newly created target to CopyValue.CopyTo, then returns that target.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevReqExtGetScreen

    internal class EventGetScreenParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventGetScreenParameter() { }

        public static IF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen input)
        {
            // Each row puts the message-type path first and the SDK-type path second, pairing
            // same-named members such as Langcode.
            string[,] names = new string[,]{
                {"DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration"}
                ,{"DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation"}
                ,{"DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo"}
                ,{"DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode"}
            };
            // 処理記述
            IF.ReqGetScreenNS.ReqGetScreen output = new IF.ReqGetScreenNS.ReqGetScreen();
            // The flag is false where the target is the SDK type; ToResMessage passes true.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }

        public static MessageAuthBrowser5_0Library.IF.DevResExtGetScreenNS.DevResExtGetScreen ToResMessage(IF.ResGetScreenNS.ResGetScreen input)
        {
            string[,] names = new string[,]{
                {"DevResExtGetScreen.Result", "ResGetScreen.Result"}
                ,{"DevResExtGetScreen.Screen", "ResGetScreen.Screen"}
            };
            // 処理記述
            MessageAuthBrowser5_0Library.IF.DevResExtGetScreenNS.DevResExtGetScreen output
               = new MessageAuthBrowser5_0Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
            // The column order matches the request table even though the direction is reversed;
            // only the flag changes.
            new CopyValue().CopyTo(true, names, input, output);
            return output;
        }
    }
    #endregion
}

/*
 * Converts the confirm-connect exchange in both directions. ToReqSdkIF maps an incoming
 * DevReqExtConfirmConnect to a ReqConfirmConnect with the flag false, and ToResMessage maps the
 * sequence layer's ResConfirmConnect back to a DevResExtConfirmConnect with the flag true. Both
 * fill a fresh target through CopyValue.CopyTo, using tables whose left column is always the
 * message type.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventConfirmConnectParameter
    {
        private EventConfirmConnectParameter() {
        }
        /// <summary>
        /// SequenceLayerのResモデルからMessageに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {
            // The reply carries a single member, Result. With the flag true, the input is the
            // right-column ResConfirmConnect.
            string[,] convertStructList = { { "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" }
            };
            DevResExtConfirmConnect output = new DevResExtConfirmConnect();
            new CopyValue().CopyTo(true, convertStructList, input, output);
            return output;
        }
        /// <summary>
        /// Messageをシーケンスレイヤに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            // Only the application registration and device information are named for the request.
            string[,] convertStructList = { { "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" }
                                          , { "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" }
            };

            ReqConfirmConnect output = new ReqConfirmConnect();
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }    
    }
}

/*
 * Converts the confirm-connect exchange. ToReqSdkIF builds an SDK ReqConfirmConnect from the
 * device's DevReqExtConfirmConnect, and ToResMessage builds a DevResExtConfirmConnect from the
 * SDK's ResConfirmConnect. Each method builds its own path table, creates a fresh output and hands
 * the work to a new CopyValue instance. The two methods therefore share no state and can be called
 * in any order.
 */
using System;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevReqExtConfirmConnect/DevResExtConfirmConnectの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// 既定の初期化子。
        /// </summary>
        private EventConfirmConnectParameter() { }

        /// <summary>
        /// ResConfirmConnectを元にDevResExtConfirmConnectを生成して返却する。
        /// </summary>
        /// <param name="input">ResConfirmConnect</param>
        /// <returns>DevResExtConfirmConnect</returns>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {
            // One row, so Result is the only member paired for the answer. The message type sits
            // on the left although it is the output.
            string[,] extvalue = new string[,]{
                {"DevResExtConfirmConnect.Result",       "ResConfirmConnect.Result" },
            };
            DevResExtConfirmConnect output = new DevResExtConfirmConnect();
            // True because the left column names the object being built.
            new CopyValue().CopyTo(true, extvalue, input, output);
            return output;
        }

        /// <summary>
        /// DevReqExtConfirmConnectを元にReqConfirmConnectをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">DevReqExtConfirmConnect</param>
        /// <returns>SDKセクションシーケンスIF ReqConfirmConnect</returns>
        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            // Two rows, ApplicationRegistration and DeviceInformation, with the input type on the
            // left.
            string[,] extvalue = new string[,]{
                {"DevReqExtConfirmConnect.ApplicationRegistration",    "ReqConfirmConnect.ApplicationRegistration" },
                {"DevReqExtConfirmConnect.DeviceInformation",          "ReqConfirmConnect.DeviceInformation" },
            };
            ReqConfirmConnect output = new ReqConfirmConnect();
            // False here because the left column names the input.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }
    }
}

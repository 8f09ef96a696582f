/*
 * Converts both directions of the connection-check event, writing every type with its full
 * namespace. ToReqSdkIF copies ApplicationRegistration and DeviceInformation from the incoming
 * DevReqExtConfirmConnect into a ReqConfirmConnect. ToResMessage copies only Result from the SDK's
 * ResConfirmConnect into the DevResExtConfirmConnect reply. Both pass a string table, the input
 * and a fresh target to CopyValue.CopyTo, with false for the request and true for the response.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(EventConfirmConnect用)
    /// </summary>
    internal class EventConfirmConnectParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; both conversions are static.
        /// </summary>
        private EventConfirmConnectParameter() {
        }

        /// <summary>
        /// EventConfirmConnectの応答IFから応答電文へ値をコピーする
        /// </summary>
        ///
        /// <param name="input">疎通確認結果</param>
        ///
        /// <returns>EventConfirmConnectの応答電文</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS.ResConfirmConnect input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]
            {
                { "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" },
            };
            // The reply type is spelled out with its full namespace, as the file has no using
            // directive for it. Its one table row lists this type first and ResConfirmConnect
            // second.
            DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect newSdkIF = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();

            //値コピー実施
            new CopyValue().CopyTo(true, copyTable, input, newSdkIF);
            // Result is the only member carried back; the true flag matches the table having the
            // returned type in its first column.
            return newSdkIF;

        }

        /// <summary>
        /// EventConfirmConnectの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">疎通確認要求</param>
        ///
        /// <returns>EventConfirmConnectの要求IF</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]
            {
                { "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" },
                { "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" },
            };
            // The request table lists the input type first, so the call below passes false.
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect newSdkIF = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect();

            //値コピー実施
            new CopyValue().CopyTo(false, copyTable, input, newSdkIF);
            // Returns a new ReqConfirmConnect per call; nothing is checked on the input before
            // CopyTo.
            return newSdkIF;

        }
    }
}

/*
 * Converts both directions of the screen-retrieval event between device messages and SDK interface
 * types. ToReqSdkIF copies ApplicationRegistration, DeviceInformation, EventInfo and Langcode from
 * a DevReqExtGetScreen into a new ReqGetScreen. ToResMessage copies Result, Screen and PreCheck
 * from a ResGetScreen into a new DevResExtGetScreen. Both pass a string table, the input and the
 * target to CopyValue.CopyTo. The flag is false for the request and true for the response,
 * following which type the table's first column names.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(EventGetScreen用)
    /// </summary>
    internal class EventGetScreenParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; both conversions are static.
        /// </summary>
        private EventGetScreenParameter() {
        }

        /// <summary>
        /// EventGetScreenの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">拡張画面情報取得要求</param>
        ///
        /// <returns>EventGetScreenの要求IF</returns>
        public static ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration"},
                {"DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation"},
                {"DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo"},
                {"DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode"},
            };
            // A new ReqGetScreen is made per call; the table's paths are plain strings that the
            // compiler does not check.
            ReqGetScreen newSdkIF = new ReqGetScreen();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable,input,newSdkIF);
            // The input is not checked before CopyTo; a null request is left to CopyValue.
            return newSdkIF;

        }

        /// <summary>
        /// EventGetScreenの応答IFから応答電文へ値をコピーする
        /// </summary>
        ///
        /// <param name="input">拡張画面情報取得結果</param>
        ///
        /// <returns>EventGetScreenの応答電文</returns>
        public static DevResExtGetScreen ToResMessage(ResGetScreen input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevResExtGetScreen.Result", "ResGetScreen.Result"},
                {"DevResExtGetScreen.Screen", "ResGetScreen.Screen"},
                {"DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck"},
            };
            // The table above names this reply type first and ResGetScreen second, the reverse of
            // ToReqSdkIF.
            DevResExtGetScreen newSdkIF = new DevResExtGetScreen();

            // 値コピー実施
            new CopyValue().CopyTo(true, copyTable,input,newSdkIF);
            // Only Result, Screen and PreCheck are named to CopyTo for the reply.
            return newSdkIF;

        }

    }

}

/*
 * Converts the application-service logout request and its reply. ToReqSdkIF copies the
 * registration, device and user properties of a DevReqExtNotifyLogout into a new ReqNotifyLogout.
 * ToResMessage copies only Result from a ResNotifyLogout into a new DevResExtNotifyLogout. Both
 * methods go through CopyValue.CopyTo with a string table: false with the input type first for the
 * request, and true with the output type first for the reply. The private constructor leaves the
 * static methods as the only entry points.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// アプリケーションサービスログアウトリクエスト受信イベントのパラメータ
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifyLogoutParameter()
        {
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                       output
                {"DevReqExtNotifyLogout.ApplicationRegistration",  "ReqNotifyLogout.ApplicationRegistration"},
                {"DevReqExtNotifyLogout.DeviceInformation",        "ReqNotifyLogout.DeviceInformation"},
                {"DevReqExtNotifyLogout.User",                     "ReqNotifyLogout.User"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // Returns the newly built ReqNotifyLogout. The three rows here are the minimum set
            // that the other request tables in this folder also start with.
            return output;
        }

        /// <summary>
        /// Resパラメータ型からMessageAPIパラメータ型に変換
        /// </summary>
        /// <param name="input">Resパラメータ型</param>
        /// <returns>MessageAPIパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS.ResNotifyLogout input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
            // 変換テーブル
            var convertList = new string[,]
            {
                // output                       input
                {"DevResExtNotifyLogout.Result",  "ResNotifyLogout.Result"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // The reply table has a single row, so Result is the only value this method maps into
            // the returned DevResExtNotifyLogout. Any further reply property needs its own
            // output-first row.
            return output;
        }
    }
}

/*
 * Converts the default-application (service start) exchange between the MessageAuthBrowser 4.13
 * types and the SequenceAuth types. ToReqSdkIF maps a DevReqExtSetDefaultApplication into a
 * ReqSetDefaultApplication. ToResMessage maps a ResSetDefaultApplication reply into a
 * DevResExtSetDefaultApplication. Both create a new target and hand CopyValue.CopyTo a string
 * table of property pairs. The request side passes false with the input type first, and the reply
 * side passes true with the output type first. The private constructor means the class is used
 * only through these static methods.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// サービス開始指示発生イベントのパラメータ
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                              output
                {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
                {"DevReqExtSetDefaultApplication.DeviceInformation",       "ReqSetDefaultApplication.DeviceInformation"},
                {"DevReqExtSetDefaultApplication.User",                    "ReqSetDefaultApplication.User"},
                {"DevReqExtSetDefaultApplication.DefaultApplicationInfo",  "ReqSetDefaultApplication.DefaultApplicationInfo"},
                {"DevReqExtSetDefaultApplication.Track",                   "ReqSetDefaultApplication.Track"},
                {"DevReqExtSetDefaultApplication.Langcode",                "ReqSetDefaultApplication.Langcode"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // Six request properties are mapped, including DefaultApplicationInfo, Track and
            // Langcode. Each string must match a property name exactly, because the compiler does
            // not check it. The method returns the new ReqSetDefaultApplication it created.
            return output;
        }

        /// <summary>
        /// Resパラメータ型からMessageAPIパラメータ型に変換
        /// </summary>
        /// <param name="input">Resパラメータ型</param>
        /// <returns>MessageAPIパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS.ResSetDefaultApplication input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
            // 変換テーブル
            var convertList = new string[,]
            {
                // output                                           input
                {"DevResExtSetDefaultApplication.Result",           "ResSetDefaultApplication.Result"},
                {"DevResExtSetDefaultApplication.Message",          "ResSetDefaultApplication.Message"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // The reply carries Result and Message only. Any other property on
            // ResSetDefaultApplication is not named in this table. The returned object is the one
            // created at the top of this method.
            return output;
        }
    }
}

/*
 * Converts the get-user-configuration exchange in both directions between the MessageAuthBrowser
 * 4.13 message types and the SequenceAuth library types. ToReqSdkIF turns an incoming
 * DevReqExtGetUserConfiguration into a ReqGetUserConfiguration. ToResMessage turns the
 * ResGetUserConfiguration answer back into a DevResExtGetUserConfiguration. Each method creates an
 * empty target, passes CopyValue.CopyTo a table of property-name pairs together with the source
 * and target, and returns the target. The constructor is private, so the class is used only
 * through these static methods and keeps no state between calls.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// ユーザ所持状態・使用制限状態取得リクエスト発生イベントのパラメータ
    /// </summary>
    internal class EventGetUserConfigurationParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventGetUserConfigurationParameter()
        {
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                                   output
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation",       "ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User",                    "ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track",                   "ReqGetUserConfiguration.Track"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // The table entries are plain strings of the form TypeName.Property, so the compiler
            // does not check them. Renaming a property on either type means changing the matching
            // string here. This table lists four properties with the input type in the first
            // column.
            return output;
        }

        /// <summary>
        /// Resパラメータ型からMessageAPIパラメータ型に変換
        /// </summary>
        /// <param name="input">Resパラメータ型</param>
        /// <returns>MessageAPIパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration ToResMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS.ResGetUserConfiguration input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
            // 変換テーブル
            var convertList = new string[,]
            {
                // output                                                   input
                {"DevResExtGetUserConfiguration.Result",                     "ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo",     "ResGetUserConfiguration.DefaultApplicationInfo"},
                {"DevResExtGetUserConfiguration.MyPanelInfo",                "ResGetUserConfiguration.MyPanelInfo"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // In this table the first column names the output type and CopyTo is passed true.
            // ToReqSdkIF above does the opposite: the input comes first and false is passed. Rows
            // added here should follow this method's own column order.
            return output;
        }
    }
}

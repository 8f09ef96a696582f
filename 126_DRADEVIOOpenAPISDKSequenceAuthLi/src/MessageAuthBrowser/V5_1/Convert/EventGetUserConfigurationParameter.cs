/*
 * Converts the get-user-configuration exchange. ToReqSdkIF copies a DevReqExtGetUserConfiguration
 * message into a new ReqGetUserConfiguration for the SDK side. ToResMessage copies a
 * ResGetUserConfiguration back into a new DevResExtGetUserConfiguration message. Both build a
 * table of "Type.Member" string pairs, create the target, and let CopyValue.CopyTo fill it, so
 * adding a field to either type means adding a row to the matching table.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// ユーザー環境設定取得機能のイベント情報セット格納クラスのコンバート処理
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
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static ReqGetUserConfiguration ToReqSdkIF(DevReqExtGetUserConfiguration input)
        {
            // Four rows, each pairing a message member with the SDK member of the same name. A
            // member of ReqGetUserConfiguration that has no row here is not named to CopyTo and
            // keeps whatever its constructor gave it.
            string[,] items = {
                            { "DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration" },
                            { "DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation" },
                            { "DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User" },
                            { "DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track" }
            };

            var output = new ReqGetUserConfiguration();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }

        /// <summary>
        /// SDK I/F変換（SDK I/F→メッセージ）
        /// </summary>
        /// <param name="input">[入力]SDK I/F</param>
        /// <returns>[出力]メッセージ</returns>
        public static DevResExtGetUserConfiguration ToResMessage(ResGetUserConfiguration input)
        {
            //コピーする変数を文字列で格納する
            string[,] items = {
                            { "DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result" },
                            { "DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo" },
                            { "DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo" }
            };

            // The output is created empty and filled only through the three pairs above: Result,
            // DefaultApplicationInfo and MyPanelInfo. The message type sits in the first column,
            // as the target, and the flag passed is true, the opposite of ToReqSdkIF.
            var output = new DevResExtGetUserConfiguration();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(true, items, input, output);

            return output;
        }
    }
}

/*
 * Converts a report of type DevRptExtNotifySMBFBInfo into the SDK type RptNotifySMBFBInfo. The one
 * static method lists matching member names as string pairs, creates the target and calls
 * CopyValue.CopyTo with false, the flag these converters use when the first column names the
 * source.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtNotifySMBFBInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// SMB情報通知機能のイベント情報セット格納クラスのコンバート処理
    /// </summary>
    internal class EventNotifySMBFBInfoParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifySMBFBInfoParameter()
        {
        }

        /// <summary>
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static RptNotifySMBFBInfo ToReqSdkIF(DevRptExtNotifySMBFBInfo input)
        {
            // Five rows: the shared registration, device and user members plus CustomAuthValue and
            // HomeDirectories, each paired with the same-named member on the SDK type. The names
            // must match the properties exactly, since the compiler does not check them.
            string[,] items = {
                            { "DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration" },
                            { "DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation" },
                            { "DevRptExtNotifySMBFBInfo.User", "RptNotifySMBFBInfo.User" },
                            { "DevRptExtNotifySMBFBInfo.CustomAuthValue", "RptNotifySMBFBInfo.CustomAuthValue" },
                            { "DevRptExtNotifySMBFBInfo.HomeDirectories", "RptNotifySMBFBInfo.HomeDirectories" }
            };

            var output = new RptNotifySMBFBInfo();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }
    }
}

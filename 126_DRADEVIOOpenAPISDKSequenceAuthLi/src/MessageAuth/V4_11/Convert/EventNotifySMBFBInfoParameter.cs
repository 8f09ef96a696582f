/*
 * Converts an incoming SMB file-browse information report from the message-library type into the
 * SequenceAuth IF RptNotifySMBFBInfo. This runs one way only, with no response conversion.
 * ToReqSdkIF fills a new output through CopyValue.CopyTo, using five path pairs.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevRptExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo;
    using RptOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventNotifySMBFBInfoParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventNotifySMBFBInfoParameter()
        {
        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevRptExtNotifySMBFBInfo
        /// </param>
        /// <returns>
        /// ConfigのRptNotifySMBFBInfo
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static RptOutputType ToReqSdkIF(DevRptExtType input)
        {
            // Column 0 holds the source path on the message-library report and column 1 the IF
            // destination. Beyond the common registration, device and user fields, this report
            // carries CustomAuthValue and HomeDirectories.
            string[,] key = {
                    {"DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration"},
                    {"DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation"},
                    {"DevRptExtNotifySMBFBInfo.User", "RptNotifySMBFBInfo.User"},
                    {"DevRptExtNotifySMBFBInfo.CustomAuthValue", "RptNotifySMBFBInfo.CustomAuthValue"},
                    {"DevRptExtNotifySMBFBInfo.HomeDirectories", "RptNotifySMBFBInfo.HomeDirectories"},
            };

            RptOutputType output = new RptOutputType();

            CopyValue cp = new CopyValue();
            // The flag is false because the message-library object is the source, and the result
            // is returned unchanged after the copy.
            cp.CopyTo(false, key, input, output);

            return output;

        }

    }

}

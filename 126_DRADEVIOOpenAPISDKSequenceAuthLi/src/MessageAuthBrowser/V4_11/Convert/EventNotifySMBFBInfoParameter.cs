/*
 * Turns an SMB folder notification in the V4_11 message form (DevRptExtNotifySMBFBInfo) into the
 * SDK's RptNotifySMBFBInfo. The static method pairs five message paths with SDK paths, creates an
 * empty result and hands both objects to CopyValue.CopyTo. The class is stateless and cannot be
 * constructed from outside.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// SMBフォルダ通知（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class EventNotifySMBFBInfoParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifySMBFBInfoParameter()
        {
        }
        #endregion

        #region Method

        #region GetDeviceResult
        /// <summary>
        /// SMBフォルダ通知(GetDeviceResult)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo input)
        {
            // Besides the common application, device and user rows, CustomAuthValue and
            // HomeDirectories are mapped. Left entries name the message member and right entries
            // name the SDK member.
            string[,] relateListMessageToSdkIF =
            {
                { "DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration" },
                { "DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation" },
                { "DevRptExtNotifySMBFBInfo.User", "RptNotifySMBFBInfo.User" },
                { "DevRptExtNotifySMBFBInfo.CustomAuthValue", "RptNotifySMBFBInfo.CustomAuthValue" },
                { "DevRptExtNotifySMBFBInfo.HomeDirectories", "RptNotifySMBFBInfo.HomeDirectories" }
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo result = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo();

            CopyValue copy = new CopyValue();
            // false, matching every message-to-SDK conversion in these files.
            copy.CopyTo(false, relateListMessageToSdkIF, input, result);

            // Each call yields its own RptNotifySMBFBInfo instance.
            return result;
        }
        #endregion

        #endregion
    }
}

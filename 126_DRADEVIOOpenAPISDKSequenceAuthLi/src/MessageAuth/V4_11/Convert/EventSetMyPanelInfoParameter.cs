/*
 * Converts the set-my-panel-info exchange between the message-library types and the SequenceAuth
 * IF types. ToReqSdkIF maps an incoming DevReqExtSetMyPanelInfo into a ReqSetMyPanelInfo, and
 * ToResMessage maps the ResSetMyPanelInfo result back into a message. Each method uses a path
 * table, a fresh output and CopyValue.CopyTo, and the methods share no state.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevReqExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo;
    using ReqOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo;

    using DevResExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo;
    using ResResultType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventSetMyPanelInfoParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventSetMyPanelInfoParameter()
        {
        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevReqExtSetMyPanelInfo
        /// </param>
        /// <returns>
        /// ConfigのReqSetMyPanelInfo
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static ReqOutputType ToReqSdkIF(DevReqExtType input)
        {
            // There are five rows. Langcode and MyPanelInfo follow the common registration, device
            // and user fields. The get-user-configuration response returns MyPanelInfo in the
            // other direction.
            string[,] key = {
                    {"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"},
                    {"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"},
                    {"DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User"},
                    {"DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode"},
                    {"DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo"},
            };

            ReqOutputType output = new ReqOutputType();

            CopyValue cp = new CopyValue();
            // The flag is false because the message-library object is the source.
            cp.CopyTo(false, key, input, output);

            return output;

        }

        /// <summary>
        /// ConfigからMessageの変換
        /// </summary>
        /// <param name="input">
        /// ResSetMyPanelInfo
        /// </param>
        /// <returns>
        /// MessageのDevResExtSetMyPanelInfo
        /// </returns>
        /// <remarks>
        /// ConfigからMessageの変換
        /// </remarks>
        public static DevResExtType ToResMessage(ResResultType input)
        {
            // Only Result is mapped, so any other member of the response message is not named to
            // CopyTo.
            string[,] key = {
                    {"DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result"},
            };

            DevResExtType output = new DevResExtType();

            CopyValue cp = new CopyValue();
            // The flag is true because the message-library object is the destination.
            cp.CopyTo(true, key, input, output);

            return output;

        }

    }

}

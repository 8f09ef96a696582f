/*
 * Converts the notify-logout exchange between the message-library types and the SequenceAuth IF
 * types. ToReqSdkIF maps an incoming DevReqExtNotifyLogout into a ReqNotifyLogout, and
 * ToResMessage maps the ResNotifyLogout result back into the message type. Each method uses a
 * small path table, a fresh output object and CopyValue.CopyTo. There is no shared state between
 * the two methods.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevReqExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout;
    using ReqOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout;

    using DevResExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout;
    using ResResultType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS.ResNotifyLogout;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventNotifyLogoutParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventNotifyLogoutParameter()
        {
        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevReqExtNotifyLogout
        /// </param>
        /// <returns>
        /// ConfigのReqNotifyLogout
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static ReqOutputType ToReqSdkIF(DevReqExtType input)
        {
            // Only the three common members are mapped: ApplicationRegistration, DeviceInformation
            // and User. Column 0 is the message-library source and column 1 the IF destination.
            string[,] key = {
                    {"DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration"},
                    {"DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation"},
                    {"DevReqExtNotifyLogout.User", "ReqNotifyLogout.User"},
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
        /// ResNotifyLogout
        /// </param>
        /// <returns>
        /// MessageのDevResExtNotifyLogout
        /// </returns>
        /// <remarks>
        /// ConfigからMessageの変換
        /// </remarks>
        public static DevResExtType ToResMessage(ResResultType input)
        {
            // A single row maps only Result. Any other member of the response message is not named
            // to CopyTo, so it does not receive a value from the IF result.
            string[,] key = {
                    {"DevResExtNotifyLogout.Result", "ResNotifyLogout.Result"},
            };

            DevResExtType output = new DevResExtType();

            CopyValue cp = new CopyValue();
            // The flag is true because the message-library object is the destination.
            cp.CopyTo(true, key, input, output);

            return output;

        }

    }

}

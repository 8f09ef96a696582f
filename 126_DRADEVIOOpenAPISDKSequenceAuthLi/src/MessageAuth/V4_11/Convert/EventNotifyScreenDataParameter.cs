/*
 * Converts the notify-screen-data exchange between the message-library types and the SequenceAuth
 * IF types. ToReqSdkIF maps an incoming DevReqExtNotifyScreenData into a ReqNotifyScreenData, and
 * ToResMessage maps the ResNotifyScreenData result back into a message. Both methods describe the
 * field mapping as a path table, create the output object, and let CopyValue.CopyTo copy the
 * values.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevReqExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyScreenDataNS.DevReqExtNotifyScreenData;
    using ReqOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS.ReqNotifyScreenData;

    using DevResExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData;
    using ResResultType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS.ResNotifyScreenData;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventNotifyScreenDataParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventNotifyScreenDataParameter()
        {
        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevReqExtNotifyScreenData
        /// </param>
        /// <returns>
        /// ConfigのReqNotifyScreenData
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static ReqOutputType ToReqSdkIF(DevReqExtType input)
        {
            // There are five rows. Unlike most requests in these files, this one maps no User row;
            // it carries Screen, ControlValueList and Langcode alongside registration and device
            // data. Column 0 is the message-library source.
            string[,] key = {
                    {"DevReqExtNotifyScreenData.ApplicationRegistration", "ReqNotifyScreenData.ApplicationRegistration"},
                    {"DevReqExtNotifyScreenData.DeviceInformation", "ReqNotifyScreenData.DeviceInformation"},
                    {"DevReqExtNotifyScreenData.Screen", "ReqNotifyScreenData.Screen"},
                    {"DevReqExtNotifyScreenData.ControlValueList", "ReqNotifyScreenData.ControlValueList"},
                    {"DevReqExtNotifyScreenData.Langcode", "ReqNotifyScreenData.Langcode"},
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
        /// ResNotifyScreenData
        /// </param>
        /// <returns>
        /// MessageのDevResExtNotifyScreenData
        /// </returns>
        /// <remarks>
        /// ConfigからMessageの変換
        /// </remarks>
        public static DevResExtType ToResMessage(ResResultType input)
        {
            // Only Result is mapped back to the message, so any other member of the response
            // message is left to whatever its constructor sets.
            string[,] key = {
                    {"DevResExtNotifyScreenData.Result", "ResNotifyScreenData.Result"},
            };

            DevResExtType output = new DevResExtType();

            CopyValue cp = new CopyValue();
            // The flag is true because the message-library object is the destination.
            cp.CopyTo(true, key, input, output);

            return output;

        }

    }

}

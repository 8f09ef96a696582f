/*
 * Converts the set-default-application exchange between the message-library types and the
 * SequenceAuth IF types. ToReqSdkIF maps an incoming DevReqExtSetDefaultApplication into a
 * ReqSetDefaultApplication, and ToResMessage maps the ResSetDefaultApplication result back into a
 * message. Both methods build a new output, list the member pairs as dotted paths, and let
 * CopyValue.CopyTo fill the output. The boolean passed to CopyTo is true exactly when the output
 * is the message-library type. The class holds no state.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevReqExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication;
    using ReqOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication;

    using DevResExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication;
    using ResResultType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS.ResSetDefaultApplication;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventSetDefaultApplicationParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventSetDefaultApplicationParameter()
        {
        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevReqExtSetDefaultApplication
        /// </param>
        /// <returns>
        /// ConfigのReqSetDefaultApplication
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static ReqOutputType ToReqSdkIF(DevReqExtType input)
        {
            // There are six rows. DefaultApplicationInfo, Track and Langcode are added to the
            // common registration, device and user fields. Column 0 is the message-library source
            // and column 1 the IF destination. The get-user-configuration response carries
            // DefaultApplicationInfo in the opposite direction.
            string[,] key = {
                    {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
                    {"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"},
                    {"DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User"},
                    {"DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo"},
                    {"DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track"},
                    {"DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode"},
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
        /// ResSetDefaultApplication
        /// </param>
        /// <returns>
        /// MessageのDevResExtSetDefaultApplication
        /// </returns>
        /// <remarks>
        /// ConfigからMessageの変換
        /// </remarks>
        public static DevResExtType ToResMessage(ResResultType input)
        {
            // There are two rows, Result and Message, so the response message carries a Message
            // member back in addition to the result. Column 0 names the message-library
            // destination.
            string[,] key = {
                    {"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"},
                    {"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"},
            };

            DevResExtType output = new DevResExtType();

            CopyValue cp = new CopyValue();
            // The flag is true because the message-library object is the destination.
            cp.CopyTo(true, key, input, output);

            return output;

        }

    }

}

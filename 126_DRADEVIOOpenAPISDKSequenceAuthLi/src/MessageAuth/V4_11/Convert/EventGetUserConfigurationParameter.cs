/*
 * Converts the get-user-configuration exchange in both directions between the message-library
 * types and the SequenceAuth IF types. ToReqSdkIF turns an incoming DevReqExt request into a
 * ReqGetUserConfiguration, and ToResMessage turns a ResGetUserConfiguration result back into a
 * DevResExt message. Each method creates a new output object and describes the field mapping as a
 * table of dotted paths. CopyValue.CopyTo then does the copying. The class keeps no state and its
 * constructor is private, so callers use only the static methods.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevReqExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration;
    using ReqOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration;

    using DevResExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration;
    using ResResultType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS.ResGetUserConfiguration;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventGetUserConfigurationParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventGetUserConfigurationParameter()
        {
        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevReqExtGetUserConfiguration
        /// </param>
        /// <returns>
        /// ConfigのReqGetUserConfiguration
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static ReqOutputType ToReqSdkIF(DevReqExtType input)
        {
            // Each row pairs a path on the message-library type in column 0 with the matching path
            // on the IF type in column 1. Here the message type is the source. There are four
            // rows, so these are the only members named to CopyTo. A member added to either type
            // needs its own row.
            string[,] key = {
                    {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                    {"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
                    {"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
                    {"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"},
            };

            // The output is created here and handed to CopyTo to fill, and this same instance is
            // returned to the caller.
            ReqOutputType output = new ReqOutputType();

            CopyValue cp = new CopyValue();
            // The flag is false, as in every call in these files where the message-library object
            // is the source. The column order of the rows stays the same in both directions.
            cp.CopyTo(false, key, input, output);

            return output;

        }

        /// <summary>
        /// Configからmessageの変換
        /// </summary>
        /// <param name="input">
        /// ResGetUserConfiguration
        /// </param>
        /// <returns>
        /// messageのDevResExtGetUserConfiguration
        /// </returns>
        /// <remarks>
        /// Configからmessageの変換
        /// </remarks>
        public static DevResExtType ToResMessage(ResResultType input)
        {
            // The column layout matches the request table, but the message type is now the
            // destination. Column 0 therefore names where the values land.
            string[,] key = {
                    {"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"},
                    {"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"},
                    {"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"},
            };

            DevResExtType output = new DevResExtType();

            CopyValue cp = new CopyValue();
            // The flag is true, as in every call in these files whose output is a message-library
            // object.
            cp.CopyTo(true, key, input, output);

            return output;

        }

    }

}

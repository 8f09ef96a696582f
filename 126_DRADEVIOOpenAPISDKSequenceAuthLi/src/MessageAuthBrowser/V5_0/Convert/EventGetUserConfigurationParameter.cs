/*
 * Converts the user-configuration exchange in both directions. ToReqSdkIF maps a
 * DevReqExtGetUserConfiguration request onto a new ReqGetUserConfiguration. ToResMessage maps a
 * ResGetUserConfiguration result onto a new DevResExtGetUserConfiguration reply. Both use a table
 * of paired member paths and CopyValue.CopyTo, with no shared state between calls.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevReqExtGetUserConfiguration

    internal class EventGetUserConfigurationParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventGetUserConfigurationParameter() { }

        public static IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration input)
        {
            // Four pairs: ApplicationRegistration, DeviceInformation, User and Track. The
            // message-type path is in column one and the SDK path in column two.
            string[,] names = new string[,]{
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"}
                ,{"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"}
                ,{"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"}
                ,{"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"}
            };
            // 処理記述
            IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration output = new IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration();
            // False is passed because the target is the SDK request type.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }

        public static MessageAuthBrowser5_0Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration ToResMessage(IF.ResGetUserConfigurationNS.ResGetUserConfiguration input)
        {
            // Besides Result, the reply carries DefaultApplicationInfo and MyPanelInfo, with the
            // same column order as the request table.
            string[,] names = new string[,]{
                {"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"}
                ,{"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"}
                ,{"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"}
            };
            // 処理記述
            MessageAuthBrowser5_0Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration output
                = new MessageAuthBrowser5_0Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
            // True is passed here, where the target is the message type, unlike the request
            // conversion.
            new CopyValue().CopyTo(true, names, input, output);
            return output;
        }
    }
    #endregion
}

/*
 * Converts the logout exchange. ToReqSdkIF maps a DevReqExtNotifyLogout request onto a
 * ReqNotifyLogout, and ToResMessage maps a ResNotifyLogout result onto a DevResExtNotifyLogout
 * reply. Each call builds its own table of member-path pairs and a new target, passes them with
 * the input to CopyValue.CopyTo, and returns the target.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevReqExtNotifyLogout

    /// <summary>
    /// DevReqExtNotifyLogoutのSequence使用向け変換クラス
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventNotifyLogoutParameter() { }


        /// <summary>
        /// DevReqExtNotifyLogout.IFからReqNotifyLogout.IFへの変換
        /// </summary>
        /// <param name="input">変換対象となる、DevReqExtNotifyLogout.IFインスタンス</param>
        /// <returns>変換後のReqNotifyLogout.IFインスタンス</returns>
        public static IF.ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
        {
            // Only the three common entries are listed: ApplicationRegistration, DeviceInformation
            // and User.
            string[,] names = new string[,]{
                { "DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration" }
                ,{ "DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation" }
                ,{ "DevReqExtNotifyLogout.User", "ReqNotifyLogout.User" }
            };
            // 処理記述
            IF.ReqNotifyLogoutNS.ReqNotifyLogout output = new IF.ReqNotifyLogoutNS.ReqNotifyLogout();
            // False is passed because the target is the SDK type.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }

        /// <summary>
        /// Builds the reply message from the SDK result, the reverse direction of ToReqSdkIF.
        /// </summary>
        public static MessageAuthBrowser5_0Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(IF.ResNotifyLogoutNS.ResNotifyLogout input)
        {
            // A single pair, Result, keeping the message-type path in column one.
            string[,] names = new string[,]{
                {"DevResExtNotifyLogout.Result", "ResNotifyLogout.Result"}
            };
            // 処理記述
            var output = new MessageAuthBrowser5_0Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
            // True is passed because the target is the message type.
            new CopyValue().CopyTo(true, names, input, output);
            return output;
        }
    }
    #endregion
}

/*
 * Converts logout-notification data. ToReqSdkIF turns the incoming message-library request into
 * the SequenceAuthLibrary request, and ToResMessage turns the library response back into the
 * message-library response. Both fill a new empty target through CopyValue.CopyTo, driven by a
 * table of member-name pairs.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevResExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// ログアウト通知
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private EventNotifyLogoutParameter() { }
        
        /// <summary>
        /// DevReqExtNotifyLogoutからReqNotifyLogoutへの変換
        /// </summary>
        /// <param name="input">DevReqExtNotifyLogout</param>
        /// <returns>ReqNotifyLogout</returns>
        public static ReqNotifyLogout ToReqSdkIF(DevReqExtNotifyLogout input)
        {
            // Only three members are named: ApplicationRegistration, DeviceInformation and User.
            string[,] CopyTarget = new string[, ]{
                {"DevReqExtNotifyLogout.ApplicationRegistration","ReqNotifyLogout.ApplicationRegistration"}, 
                {"DevReqExtNotifyLogout.DeviceInformation","ReqNotifyLogout.DeviceInformation"}, 
                {"DevReqExtNotifyLogout.User","ReqNotifyLogout.User"}
            };
            ReqNotifyLogout i = new ReqNotifyLogout();
            CopyValue Convert = new CopyValue();
            // false is passed, as in the other conversions whose input is the message-library
            // type.
            Convert.CopyTo(false, CopyTarget, input, i);
            return i;
        }
        
        /// <summary>
        /// ResNtifyLogoutからDevResExtNotifyLogoutへの変換
        /// </summary>
        /// <param name="input">ResNotifyLogout</param>
        /// <returns>DevResExtNotifyLogout</returns>
        public static DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            // A single row, so Result is the only member named to CopyTo for this response.
            string[,] CopyTarget = new string[, ]{
                {"DevResExtNotifyLogout.Result","ResNotifyLogout.Result"}
            };
            DevResExtNotifyLogout o = new DevResExtNotifyLogout();
            CopyValue Convert = new CopyValue();
            // true is passed, as in the other conversions whose output is the message-library
            // type.
            Convert.CopyTo(true, CopyTarget, input, o);
            return o;
        }
    }
}

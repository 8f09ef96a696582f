/*
 * Converts default-application setting data between the message-library types and the
 * SequenceAuthLibrary types. ToReqSdkIF maps the incoming message request to the library request,
 * and ToResMessage maps the library response back to the message response. Both drive
 * CopyValue.CopyTo with a table of dotted member-name pairs and return the newly created target.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevResExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// 標準アプリケーション設定
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private EventSetDefaultApplicationParameter() { }
       
        /// <summary>
        /// DevReqExtSetDefaultApplicationからReqSetDefaultApplicationへの変換
        /// </summary>
        /// <param name="input">DevReqExtSetDefaultApplication</param>
        /// <returns>ReqSetDefaultApplication</returns>
        public static ReqSetDefaultApplication ToReqSdkIF(DevReqExtSetDefaultApplication input)
        {

            // Six pairs are named, including DefaultApplicationInfo, Track and Langcode. The first
            // column names the message-library request member and the second names the
            // SequenceAuthLibrary request member.
            string[,] CopyTarget = new string[, ]{
                {"DevReqExtSetDefaultApplication.ApplicationRegistration","ReqSetDefaultApplication.ApplicationRegistration"}, 
                {"DevReqExtSetDefaultApplication.DeviceInformation","ReqSetDefaultApplication.DeviceInformation"}, 
                {"DevReqExtSetDefaultApplication.User","ReqSetDefaultApplication.User"}, 
                {"DevReqExtSetDefaultApplication.DefaultApplicationInfo","ReqSetDefaultApplication.DefaultApplicationInfo"}, 
                {"DevReqExtSetDefaultApplication.Track","ReqSetDefaultApplication.Track"}, 
                {"DevReqExtSetDefaultApplication.Langcode","ReqSetDefaultApplication.Langcode"}
            };
            ReqSetDefaultApplication i = new ReqSetDefaultApplication();
            CopyValue Convert = new CopyValue();
            // The false flag matches the other conversions whose input is the message-library
            // type.
            Convert.CopyTo(false, CopyTarget, input, i);
            return i;
        }

        /// <summary>
        /// ResSetDefaultApplicationからDevResExtSetDefaultApplicationへの変換
        /// </summary>
        /// <param name="input">ResSetDefaultApplication</param>
        /// <returns>DevResExtSetDefaultApplication</returns>
        public static DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            // Both Result and Message are named here, whereas the logout and my-panel responses
            // name only Result.
            string[,] CopyTarget = new string[, ]{
                {"DevResExtSetDefaultApplication.Result","ResSetDefaultApplication.Result"}, 
                {"DevResExtSetDefaultApplication.Message","ResSetDefaultApplication.Message"}
            };
            DevResExtSetDefaultApplication o = new DevResExtSetDefaultApplication();
            CopyValue Convert = new CopyValue();
            // Passes true, as in every conversion in these files whose output is the
            // message-library type.
            Convert.CopyTo(true, CopyTarget, input, o);
            return o;
        }
    }
}

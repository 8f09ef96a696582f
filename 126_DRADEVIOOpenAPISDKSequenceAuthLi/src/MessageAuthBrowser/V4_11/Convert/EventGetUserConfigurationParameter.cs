/*
 * Converts the user-configuration exchange. ToReqSdkIF copies registration, device, User and Track
 * from DevReqExtGetUserConfiguration into ReqGetUserConfiguration. ToResMessage copies Result,
 * DefaultApplicationInfo and MyPanelInfo from ResGetUserConfiguration into
 * DevResExtGetUserConfiguration. Both methods declare a sized table of same-named property pairs,
 * create an empty target, and delegate to a new CopyValue.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetUserConfigurationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // TestEvent_EventGetUserConfiguration型パラメーター変換クラス
    internal class EventGetUserConfigurationParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventGetUserConfigurationParameter()
        {
        }
        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp4.6ユーザ設定取得要求メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtGetUserConfiguration</param>
        /// <returns>変換結果</returns>
        public static ReqGetUserConfiguration ToReqSdkIF(DevReqExtGetUserConfiguration input)
        {
                // The declared 4 must match the four rows, or the initializer fails to compile.
                // Each row names the message-side property first and the SDK-side property second.
                string [,] mapping = new string[4,2]{
                {"DevReqExtGetUserConfiguration.ApplicationRegistration","ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation","ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User","ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track","ReqGetUserConfiguration.Track"}};
				// A fresh request object is created for every call and returned after CopyTo has
				// run on it.
				ReqGetUserConfiguration returnValue = new ReqGetUserConfiguration();
                CopyValue copyvalue = new CopyValue();
				copyvalue.CopyTo(false, mapping, input, returnValue);
				return returnValue;
        }
        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResGetUserConfigurationをimp4.6ユーザ設定取得応答メッセージに変換する
        /// </summary>
        /// <param name="input">ResGetUserConfiguration</param>
        /// <returns>変換結果</returns>
        public static DevResExtGetUserConfiguration ToResMessage(ResGetUserConfiguration input)
        {
                // These three rows carry the result, the default application info and the panel
                // info. As in every response table here, the first column names the returned
                // message type.
                string[,] mapping = new string[3,2]{
                {"DevResExtGetUserConfiguration.Result","ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo","ResGetUserConfiguration.DefaultApplicationInfo"},
                {"DevResExtGetUserConfiguration.MyPanelInfo","ResGetUserConfiguration.MyPanelInfo"}};
				DevResExtGetUserConfiguration returnValue = new DevResExtGetUserConfiguration();
                CopyValue copyvalue = new CopyValue();
                // The flag is true, pairing this SDK-to-message copy with the ToResMessage methods
                // in the other conversion classes.
                copyvalue.CopyTo(true, mapping, input, returnValue);
				return returnValue;
        }
    }
}

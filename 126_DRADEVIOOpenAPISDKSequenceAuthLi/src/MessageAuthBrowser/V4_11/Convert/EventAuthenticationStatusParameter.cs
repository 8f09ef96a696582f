/*
 * Converts the device's authentication-status report (DevRptExtAuthenticationStatus) into the SDK
 * RptAuthenticationStatus object. It is one-way: there is only a message-to-SDK method and no
 * reply conversion. The static method pairs seven same-named properties and delegates the copy to
 * a fresh CopyValue instance.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // AuthEvent_EventAuthenticationStatusパラメーター変換
    internal class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }
        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp3.2認証結果通知メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevRptExtAuthenticationStatus</param>
        /// <returns>変換結果</returns>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // The seven pairs cover the registration, device, notify-type, result, card-type,
            // file-name and signed-form properties. Adding one means adding a row and raising the
            // declared 7, since C# requires the two to agree.
            string[,] mapping = new string[7, 2]
            {
                {"DevRptExtAuthenticationStatus.ApplicationRegistration","RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation","RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult","RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result","RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType","RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName","RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm","RptAuthenticationStatus.theSignedForm"}
            };
            RptAuthenticationStatus returnValue = new RptAuthenticationStatus();
            CopyValue copyvalue = new CopyValue();
            // The flag is false, as for the other message-to-SDK conversions; the first column
            // names the input type.
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }
    }
}

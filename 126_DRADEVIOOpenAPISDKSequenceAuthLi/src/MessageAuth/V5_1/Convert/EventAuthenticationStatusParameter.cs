/*
 * Turns a DevRptExtAuthenticationStatus report message into the sequence layer's
 * RptAuthenticationStatus. It passes a seven-row table of paired member paths to CopyValue.CopyTo,
 * which fills a fresh target from the input; the class only offers this static method.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventAuthenticationStatusParameter
    {
        private EventAuthenticationStatusParameter()
        {        
        }
        /// <summary>
        /// シーケンスレイヤに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // Left column names the message member, right column the same-named sequence member.
            // Because these are string literals, adding or renaming a property on either type
            // needs a matching edit here.
            string[,] convertStructList = { { "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" }
                                          , { "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" }
                                          , { "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" }
                                          , { "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" }
                                          , { "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" }
                                          , { "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" }
                                          , { "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" }
            };

            RptAuthenticationStatus output = new RptAuthenticationStatus();
            // false, as for every conversion in these files whose input is the left-column message
            // type.
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }
    }
}

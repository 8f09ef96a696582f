/*
 * Maps an authentication-status report that arrives as DevRptExtAuthenticationStatus onto the SDK
 * interface's RptAuthenticationStatus. Only the inbound direction exists here: the method builds a
 * seven-row name table, makes an empty target and lets CopyValue.CopyTo fill it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using cIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using cMSG = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using def = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.DEFINE;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// Convert parameter class.
    /// </summary>
    internal class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }
        /// <summary>
        /// Convert from DevRptExtAuthenticationStatus to IF.
        /// </summary>
        /// <param name="input">cMSG.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus.</param>
        /// <returns>cIF.RptAuthenticationStatusNS.RptAuthenticationStatus.</returns>
        public static cIF.RptAuthenticationStatusNS.RptAuthenticationStatus ToReqSdkIF (
            cMSG.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus input)
        {
            // Pairs report properties under identical names, including NotifyTypeResult, Result
            // and CardType. As in the other converters, a property renamed on either type must
            // also be renamed in this string, because nothing checks it at compile time.
            string[,] attributeMap =
            {
                { "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" },
                { "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" },
                { "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" },
                { "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" },
                { "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" },
                { "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" },
                { "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" }
            };
            cIF.RptAuthenticationStatusNS.RptAuthenticationStatus output =
                new cIF.RptAuthenticationStatusNS.RptAuthenticationStatus();
            // False, as for the other conversions here whose input is the message object.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }

    }
}

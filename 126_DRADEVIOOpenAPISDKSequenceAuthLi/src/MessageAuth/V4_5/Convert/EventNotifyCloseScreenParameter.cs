/*
 * Builds an RptNotifyCloseScreen from a DevRptExtNotifyCloseScreen through one name-pair table
 * handed to CopyValue.CopyTo; there is no response converter, only this one-way report.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
    internal class EventNotifyCloseScreenParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private EventNotifyCloseScreenParameter()
        {
        }

        /// <summary>
        /// 要求［V3.5:ToReqSdkIF］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static RptNotifyCloseScreen ToReqSdkIF(DevRptExtNotifyCloseScreen input)
        {
            // The first column names the MessageAuth input and the second the SequenceAuth result.
            // CloseInfo is the only member here beyond the shared registration, device and user
            // entries.
            string[,] copyList =
            {
                { "DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration" },
                { "DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation" },
                { "DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User" },
                { "DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo" },
            };

            RptNotifyCloseScreen res = new RptNotifyCloseScreen();
            // False, as in the other device-to-SDK converters.
            new CopyValue().CopyTo(false, copyList, input, res);

            return (res);
        }
    }
}

/*
 * Maps a cost center resetting result report sent by the device, as a 4.11 message library type,
 * into the SDK report type. Its single method, ToReqSdkIF, lists matching property paths, creates
 * an empty SDK report and lets a new CopyValue instance fill it from the input in one CopyTo call.
 * This converter has no response direction, only the inbound report.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    internal class EventNotifyCostCenterResettingResultParameter
    {
        /// <summary>
        /// constructor (cannot call)
        /// </summary>
        private EventNotifyCostCenterResettingResultParameter()
        {
        }

        /// <summary>
        /// convert Message report to Sdk report
        /// </summary>
        /// <param name="input">Message report</param>
        /// <returns>Sdk report</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS.RptNotifyCostCenterResettingResult ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCostCenterResettingResultNS.DevRptExtNotifyCostCenterResettingResult input)
        {
            // Five rows, each with the device report property on the left and the SDK report
            // property on the right. CostCenterID and NotifyResetResult carry the result itself,
            // and the other three carry application registration, device information and user.
            string[,] items = new[,]
                {
                    {
                        "DevRptExtNotifyCostCenterResettingResult.ApplicationRegistration" ,
                        "RptNotifyCostCenterResettingResult.ApplicationRegistration"
                    },
                    {
                        "DevRptExtNotifyCostCenterResettingResult.DeviceInformation" ,
                        "RptNotifyCostCenterResettingResult.DeviceInformation"
                    },
                    {
                        "DevRptExtNotifyCostCenterResettingResult.User" ,
                        "RptNotifyCostCenterResettingResult.User"
                    },
                    {
                        "DevRptExtNotifyCostCenterResettingResult.CostCenterID" ,
                        "RptNotifyCostCenterResettingResult.CostCenterID"
                    },
                    {
                        "DevRptExtNotifyCostCenterResettingResult.NotifyResetResult" ,
                        "RptNotifyCostCenterResettingResult.NotifyResetResult"
                    }
                };
            Convert.CopyValue cv = new CopyValue();
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS.RptNotifyCostCenterResettingResult output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS.RptNotifyCostCenterResettingResult();
            // false goes with the first column naming the input type, the same pairing as the
            // other device-to-SDK conversions.
            cv.CopyTo(false, items, input, output);
            return output;
        }
    }
}

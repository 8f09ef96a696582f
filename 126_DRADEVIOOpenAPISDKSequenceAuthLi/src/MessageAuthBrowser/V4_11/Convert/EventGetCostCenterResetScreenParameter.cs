/*
 * Converts the get cost center reset screen exchange, which starts from the device side.
 * ToReqSdkIF maps an incoming device request of the 4.11 message library into the SDK request, and
 * ToResMessage maps the SDK response back into the device response. Both methods follow the same
 * steps: they build a table of matching property paths, create a new output object, and make one
 * CopyTo call on a new CopyValue that fills the output from the input. The CopyTo flag is false
 * when the table's first column names the input type and true when it names the output type, as
 * the two calls here show.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    internal class EventGetCostCenterResetScreenParameter
    {
        /// <summary>
        /// constructor (cannot call)
        /// </summary>
        private EventGetCostCenterResetScreenParameter()
        {
        }

        /// <summary>
        /// convert Message request to Sdk request
        /// </summary>
        /// <param name="input">Message request</param>
        /// <returns>Sdk request</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS.ReqGetCostCenterResetScreen ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCostCenterResetScreenNS.DevReqExtGetCostCenterResetScreen input)
        {
            // Three rows carry the application registration, device information and user from the
            // device request into the SDK request. A property left out of this table is not handed
            // to the copier.
            string[,] items = new[,]
                {
                    {
                        "DevReqExtGetCostCenterResetScreen.ApplicationRegistration" ,
                        "ReqGetCostCenterResetScreen.ApplicationRegistration"
                    },
                    {
                        "DevReqExtGetCostCenterResetScreen.DeviceInformation" ,
                        "ReqGetCostCenterResetScreen.DeviceInformation"
                    },
                    {
                        "DevReqExtGetCostCenterResetScreen.User" ,
                        "ReqGetCostCenterResetScreen.User"
                    }
                };
            Convert.CopyValue cv = new CopyValue();
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS.ReqGetCostCenterResetScreen output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS.ReqGetCostCenterResetScreen();
            cv.CopyTo(false, items, input, output);
            return output;
        }

        /// <summary>
        /// convert SDK response to Message response
        /// </summary>
        /// <param name="input">SDK response</param>
        /// <returns>Message response</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCostCenterResetScreenNS.DevResExtGetCostCenterResetScreen ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS.ResGetCostCenterResetScreen input)
        {
            // Result and CostCenterResetScreenURL are the two properties passed back. The paths
            // are strings, so a renamed property must be renamed here as well.
            string[,] items = new[,]
                {
                    {
                        "DevResExtGetCostCenterResetScreen.Result",
                        "ResGetCostCenterResetScreen.Result"
                    },
                    {
                        "DevResExtGetCostCenterResetScreen.CostCenterResetScreenURL",
                        "ResGetCostCenterResetScreen.CostCenterResetScreenURL"
                    }
                    
                };
            Convert.CopyValue cv = new CopyValue();
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCostCenterResetScreenNS.DevResExtGetCostCenterResetScreen output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCostCenterResetScreenNS.DevResExtGetCostCenterResetScreen();
            cv.CopyTo(true, items, input, output);
            return output;
        }
    }
}

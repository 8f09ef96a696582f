/*
 * Converts the reset cost center exchange between SDK interface types and 4.11 message library
 * types. ToReqMessage builds the application request from the SDK request, and ToResSdkIF builds
 * the SDK response from the application response. Both use a two-column table of matching property
 * paths, a freshly created output object and one CopyTo call on a new CopyValue instance to fill
 * it. The flag is true where the first column names the output type and false where it names the
 * input type.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    internal class ResetCostCenterParameter
    {
        /// <summary>
        /// constructor (cannot call)
        /// </summary>
        private ResetCostCenterParameter()
        {
        }

        /// <summary>
        /// convert SDK request Message to Application request
        /// </summary>
        /// <param name="input">SDK request Message</param>
        /// <returns>Application request</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtResetCostCenterNS.AppReqExtResetCostCenter ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqResetCostCenterNS.ReqResetCostCenter input)
        {
            // Besides the application registration, this request carries the CostCenter property,
            // the one row not found in the close reset screen request.
            string[,] items = new[,]
                {
                    { 
                        "AppReqExtResetCostCenter.ApplicationRegistration" ,
                        "ReqResetCostCenter.ApplicationRegistration" 
                    },
                    { 
                        "AppReqExtResetCostCenter.CostCenter" ,
                        "ReqResetCostCenter.CostCenter" 
                    }
                };
            Convert.CopyValue cv = new CopyValue();
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtResetCostCenterNS.AppReqExtResetCostCenter output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtResetCostCenterNS.AppReqExtResetCostCenter();
            cv.CopyTo(true, items, input, output);
            return output;
        }

        /// <summary>
        /// convert Application response to SDK response
        /// </summary>
        /// <param name="input">Application response</param>
        /// <returns>SDK response</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResResetCostCenterNS.ResResetCostCenter ToResSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtResetCostCenterNS.AppResExtResetCostCenter input)
        {
            // Only Result comes back to the SDK response; any other property on the application
            // response is not named to the copier.
            string[,] items = new[,]
                {
                    {
                        "AppResExtResetCostCenter.Result",
                        "ResResetCostCenter.Result"
                    }
                };
            Convert.CopyValue cv = new CopyValue();
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResResetCostCenterNS.ResResetCostCenter output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResResetCostCenterNS.ResResetCostCenter();
            cv.CopyTo(false, items, input, output);
            return output;
        }
    }
}

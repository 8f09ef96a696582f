/*
 * Converts the close cost center reset screen exchange between the SDK interface types and the
 * 4.11 message library types, in both directions. ToReqMessage turns an SDK request into an
 * application request, and ToResSdkIF turns the application response back into an SDK response.
 * Each method builds a table of property paths, creates a fresh output object, and passes the
 * table, input and output to a new CopyValue instance, which fills the output. In both methods the
 * flag passed to CopyTo is true when the table's first column names the output type and false when
 * it names the input type.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    internal class CloseCostCenterResetScreenParameter
    {
        /// <summary>
        /// constructor (cannot call)
        /// </summary>
        private CloseCostCenterResetScreenParameter()
        {
        }

        /// <summary>
        /// convert SDK request Message to Application request
        /// </summary>
        /// <param name="input">SDK request Message</param>
        /// <returns>Application request</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen input)
        {
            // Each row pairs a "Type.Property" path on the application side with the matching path
            // on the SDK side. The paths are plain strings that the compiler does not check, so
            // renaming a property on either type needs the same change here.
            string[,] items = new[,]
                {
                    { 
                        "AppReqExtCloseCostCenterResetScreen.ApplicationRegistration" ,
                        "ReqCloseCostCenterResetScreen.ApplicationRegistration" 
                    }
                };
            Convert.CopyValue cv = new CopyValue();
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen();
            cv.CopyTo(true, items, input, output);
            return output;
        }

        /// <summary>
        /// convert Application response to SDK response
        /// </summary>
        /// <param name="input">Application response</param>
        /// <returns>SDK response</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResCloseCostCenterResetScreenNS.ResCloseCostCenterResetScreen ToResSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen input)
        {
            // Only Result is listed, so this one property is the only one of the response handed
            // to the copier.
            string[,] items = new[,]
                {
                    {
                        "AppResExtCloseCostCenterResetScreen.Result",
                        "ResCloseCostCenterResetScreen.Result"
                    }
                };
            Convert.CopyValue cv = new CopyValue();
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResCloseCostCenterResetScreenNS.ResCloseCostCenterResetScreen output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResCloseCostCenterResetScreenNS.ResCloseCostCenterResetScreen();
            cv.CopyTo(false, items, input, output);
            return output;
        }
    }
}

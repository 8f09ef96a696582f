/*
 * Turns a DevRptExtClearUserPropertiesResult report into the sequence layer's
 * RptClearUserPropertiesResult by passing a two-row path table to CopyValue.CopyTo, which fills a
 * fresh target.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtClearUserPropertiesResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventClearUserPropertiesResultParameter
    {
        private EventClearUserPropertiesResultParameter()
        {        
        }
        /// <summary>
        /// シーケンスレイヤに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static RptClearUserPropertiesResult ToReqSdkIF(DevRptExtClearUserPropertiesResult input)
        {
            // Only DeviceInformation and ProcessResultInfo are named, so any other member of the
            // target keeps its constructor default.
            string[,] convertStructList = { { "DevRptExtClearUserPropertiesResult.DeviceInformation", "RptClearUserPropertiesResult.DeviceInformation" }
                                          , { "DevRptExtClearUserPropertiesResult.ProcessResultInfo", "RptClearUserPropertiesResult.ProcessResultInfo" }
            };

            RptClearUserPropertiesResult output = new RptClearUserPropertiesResult();
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }
    }
}

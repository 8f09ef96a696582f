/*
 * Builds an AppReqExtSetLanguageData request from a ReqSetLanguageData by passing a member-name
 * table and both objects to CopyValue.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_2.Convert
{
    class SetLanguageDataParameter
    {

        /// <summary>
        /// The private constructor blocks instance creation, so callers use the static method.
        /// </summary>
        private SetLanguageDataParameter() { }

        public static DRADEVIO.OpenAPISDK.MessageSetup4_2Library.IF.AppReqExtSetLanguageDataNS.AppReqExtSetLanguageData ToReqMessage(DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetLanguageDataNS.ReqSetLanguageData input)
        {

            // Each row pairs a member path on the output type with the same-named member on the
            // input type.
            string[,] MEMBERS_LIST =
            {
                {"AppReqExtSetLanguageData.SpecifiedLanguage", "ReqSetLanguageData.SpecifiedLanguage"},
                {"AppReqExtSetLanguageData.ControlList", "ReqSetLanguageData.ControlList"},
                {"AppReqExtSetLanguageData.Screen", "ReqSetLanguageData.Screen"},
                {"AppReqExtSetLanguageData.ScreenList", "ReqSetLanguageData.ScreenList"}
            };

            DRADEVIO.OpenAPISDK.MessageSetup4_2Library.IF.AppReqExtSetLanguageDataNS.AppReqExtSetLanguageData output = new DRADEVIO.OpenAPISDK.MessageSetup4_2Library.IF.AppReqExtSetLanguageDataNS.AppReqExtSetLanguageData();

            // CopyTo's return value is discarded, so the method's result is the output object
            // created just above.
            new CopyValue().CopyTo(true, MEMBERS_LIST, input, output);

            return output;
        }
    }
}

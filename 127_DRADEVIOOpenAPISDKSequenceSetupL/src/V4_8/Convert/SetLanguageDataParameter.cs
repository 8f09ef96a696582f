/*
 * Builds a new AppReqExtSetLanguageData from a ReqSetLanguageData by passing CopyValue a table of
 * matching field paths.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetLanguageDataNS;
using DRADEVIO.OpenAPISDK.MessageSetup4_8Library.IF.AppReqExtSetLanguageDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_8.Convert
{
    class SetLanguageDataParameter
    {
        /// <summary>
        /// The private constructor stops instances, so callers use the static ToReqMessage only.
        /// </summary>
        private SetLanguageDataParameter() { }
        public static AppReqExtSetLanguageData ToReqMessage(ReqSetLanguageData input)
        {
            // Each row pairs a destination path on AppReqExtSetLanguageData with its source path
            // on ReqSetLanguageData, and only these four fields are named.
            string[,] converttable = new string[,]{
            {"AppReqExtSetLanguageData.SpecifiedLanguage", "ReqSetLanguageData.SpecifiedLanguage"},
            {"AppReqExtSetLanguageData.ControlList", "ReqSetLanguageData.ControlList"},
            {"AppReqExtSetLanguageData.Screen", "ReqSetLanguageData.Screen"},
            {"AppReqExtSetLanguageData.ScreenList", "ReqSetLanguageData.ScreenList"}
                };

            AppReqExtSetLanguageData dest = new AppReqExtSetLanguageData();
            new CopyValue().CopyTo(true, converttable, input, dest);
            return dest;
        }
    }
}

/*
 * Builds an AppReqExtSetLanguageData message from a ReqSetLanguageData request by handing
 * CopyValue a table of paired field paths.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageSetup4_5Library.IF.AppReqExtSetLanguageDataNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetLanguageDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_5.Convert
{
    internal class SetLanguageDataParameter
    {
        /// <summary>
        /// Private, so the class cannot be instantiated from outside and is used only through its
        /// static method.
        /// </summary>
        private SetLanguageDataParameter()
        {
        }

        public static AppReqExtSetLanguageData ToReqMessage(ReqSetLanguageData input)
        {
            // Each row pairs a message field path with the request field path of the same name.
            string[,] cp =
            {
                { "AppReqExtSetLanguageData.SpecifiedLanguage", "ReqSetLanguageData.SpecifiedLanguage" },
                { "AppReqExtSetLanguageData.ControlList", "ReqSetLanguageData.ControlList" },
                { "AppReqExtSetLanguageData.Screen", "ReqSetLanguageData.Screen" },
                { "AppReqExtSetLanguageData.ScreenList", "ReqSetLanguageData.ScreenList" }
            };

            AppReqExtSetLanguageData message = new AppReqExtSetLanguageData();

            // The message is returned as CopyTo leaves it.
            new CopyValue().CopyTo(true, cp, input, message);

            return message;
        }
    }
}

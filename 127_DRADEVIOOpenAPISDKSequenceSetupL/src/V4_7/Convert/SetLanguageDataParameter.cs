/*
 * Builds the language-switch message from a caller's request by pairing four same-named fields in
 * a name table and handing the copy to CopyValue.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageSetup4_7Library.IF.AppReqExtSetLanguageDataNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetLanguageDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_7.Convert {
    /// <summary>
    /// ReqSetLanguageData格納情報作成
    /// </summary>
    class SetLanguageDataParameter {
        /// <summary>
        /// The private constructor keeps the class from being instantiated, since its only other
        /// member is static.
        /// </summary>
        private SetLanguageDataParameter() {
        }

        /// <summary>
        /// 言語切替を行う格納情報を作成する
        /// </summary>
        /// <param name="input">入力情報格納情報</param>
        /// <returns>格納構造体</returns>
        public static AppReqExtSetLanguageData ToReqMessage(ReqSetLanguageData input) {
            // Each row pairs a destination field name (first column) with its source field name
            // (second column).
            string[,] map = {
                {"AppReqExtSetLanguageData.SpecifiedLanguage",   "ReqSetLanguageData.SpecifiedLanguage"},
                {"AppReqExtSetLanguageData.ControlList",         "ReqSetLanguageData.ControlList"},
                {"AppReqExtSetLanguageData.Screen",              "ReqSetLanguageData.Screen"},
                {"AppReqExtSetLanguageData.ScreenList",          "ReqSetLanguageData.ScreenList"}
            };

            AppReqExtSetLanguageData outparam = new AppReqExtSetLanguageData();
            // The result of CopyTo is not used, so the returned object holds only what CopyTo
            // writes into outparam.
            new CopyValue().CopyTo(true, map, input, outparam);

            return outparam;
        }
    }
}

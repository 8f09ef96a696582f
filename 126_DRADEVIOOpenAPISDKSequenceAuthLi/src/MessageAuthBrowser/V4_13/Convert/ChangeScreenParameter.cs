/*
 * ChangeScreenParameter converts an SDK ReqChangeScreen into the MessageAuthBrowser4_13Library
 * AppReqExtChangeScreen by passing a four-row relation table, pairing message-side and SDK-side
 * member paths, to CopyValue.CopyTo. Only the conversion toward the message exists here; no
 * reverse mapping is provided. The private constructor keeps the class static-only.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert;
using AppReqExtChangeScreenNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtChangeScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// 画面を切り替える要求情報置き換えクラス
    /// </summary>
    internal class ChangeScreenParameter
    {
        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        private ChangeScreenParameter() {
        }
        /// <summary>
        /// 画面を切り替える要求情報に置き換えます。
        /// </summary>
        /// <param name="input">ReqChangeScreen</param>
        /// <returns>AppReqExtChangeScreen</returns>
        public static AppReqExtChangeScreenNS.AppReqExtChangeScreen ToReqMessage(IF.ReqChangeScreenNS.ReqChangeScreen input) {
            //文字列を置き換え
            string[,] relation = new string[4, 2] { 
                {"AppReqExtChangeScreen.ApplicationRegistration", "ReqChangeScreen.ApplicationRegistration" }
                , {"AppReqExtChangeScreen.Screen", "ReqChangeScreen.Screen" }
                , {"AppReqExtChangeScreen.URL", "ReqChangeScreen.URL" }
                , {"AppReqExtChangeScreen.OptionalMessageInfo", "ReqChangeScreen.OptionalMessageInfo" }
            };
            //値置き換え
            AppReqExtChangeScreenNS.AppReqExtChangeScreen result = new AppReqExtChangeScreenNS.AppReqExtChangeScreen();
            // The four listed members are the only ones mapped; FunctionVersion and anything else
            // outside the table keep the new object's defaults until the caller sets them.
            new CopyValue().CopyTo(true, relation, input, result);
            return result;
        }
    }
}

/*
 * Builds the version 4_11 user logout request message from a user logout input. A fresh output
 * object and a one-row mapping table are handed with the input to CopyValue.CopyTo, and the same
 * output object is then returned.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    /// <summary>
    /// UserLogoutParameter Class
    /// </summary>
    class UserLogoutParameter
    {
        /// <summary>
        /// ToReqMessageメソッドを呼び出すための、UserLogoutParameterの初期化
        /// </summary>
        UserLogoutParameter()
        {
        }

        /// <summary>
        /// ユーザーログアウトInputクラスから、通信用Parameterクラスの作成、および変換を行う
        /// </summary>
        /// <param name="input">userLogoutInput 
        /// ユーザーログアウトInputクラスのインスタンスを指定ます<br></br>
        /// 必須</param>
        /// <returns>AppReqExtUserLogout 
        /// 通信用Parameterクラスのインスタンスを返します。</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout input)
        {
            // Each row pairs a property path on the output type (first column) with one on the
            // input type (second); only ApplicationRegistration is mapped here.
            string[,] mapping = new string[,]{
                {"AppReqExtUserLogout.ApplicationRegistration","ReqUserLogout.ApplicationRegistration"}
            };

            // A new instance per call means no output state is shared between calls.
            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout output = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();

            //Inputから、Outputへの変換
            new CopyValue().CopyTo(true, mapping, input, output);

            // The instance passed to CopyTo is returned, so callers receive whatever CopyTo wrote
            // into it.
            return output;
        }
    }
}

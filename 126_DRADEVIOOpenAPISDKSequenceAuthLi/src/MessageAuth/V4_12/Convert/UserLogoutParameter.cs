/*
 * Converts an SDK logout request into the message-library logout request through one static
 * method, with the private constructor leaving that method as the only entry point and the member
 * copying handed to CopyValue along with a table of name pairs.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    /// <summary>
    /// ログアウト要求パラメータ(SDK -> Message)
    /// </summary>
    internal class UserLogoutParameter
    {
        /// <summary>不正なインスタンス生成防止対応</summary> 
        private UserLogoutParameter() { }
        /// <summary>
        /// ログアウト要求(SDK -> Message)クラスに変換
        /// </summary>
        /// <param name="input">変更前</param>
        /// <returns>変更後</returns>
        public static MessageAuth4_12Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(IF.ReqUserLogoutNS.ReqUserLogout input)
        {
            //同じ名前であるもの以外のもの指定
            string[,] annotation = new string[,]{
                #region
                {"AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration"}
                #endregion
            };
            
            // A new target object is created on each call and then filled by CopyTo.
            MessageAuth4_12Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout result = new MessageAuth4_12Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();
            // Arguments run annotation table, then source, then target; the table's row lists the
            // AppReqExtUserLogout path first and the ReqUserLogout path second.
            new CopyValue().CopyTo(
                true,
                annotation,
                input,
                result
            );
            // This method does no null check on input before copying.
            return result;
        }
    }
}

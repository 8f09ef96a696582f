/*
 * Turns a sequence-level user logout request into a version 4.13 message-auth logout request: a
 * new output object is created, then the input, the output and a path-pairing table are passed to
 * CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// The constructor takes no access modifier, so it is private and the class is used only
    /// through its static method.
    /// </summary>
    class UserLogoutParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        UserLogoutParameter()
        {

        }



        /// <summary>
        /// SequencePanelの送信パラメーターをメッセージクラスに変換する。
        /// SDKが作成する項目もここで設定する。
        /// </summary>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout input)
        {
            // One row pairs the output type's ApplicationRegistration path with the same-named
            // path on the input type.
            string[,] tFixDef =
            {
                {
                    "AppReqExtUserLogout.ApplicationRegistration",
                    "ReqUserLogout.ApplicationRegistration"
                }
            };
            // A new output object is built on every call, so each result is separate from earlier
            // ones.
            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout output = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();
            // プロパティ値を設定する前を処理をここに追加することができる。
            new CopyValue().CopyTo(true, tFixDef, input, output);
            // プロパティ値を設定した後を処理をここに追加することができる。

            return output;
        }
    }
}

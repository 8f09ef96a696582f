/*
 * Builds a MessageAuth 4.5 AppReqExtUserLogout from a SequenceAuth ReqUserLogout by passing a
 * one-row name table, the input and a new result to CopyValue.CopyTo.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtUserLogoutNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;

    /// <summary>
    /// V4.5ユーザーログアウト変換クラス
    /// </summary>
    /// <remarks>
    /// </remarks>
    internal class UserLogoutParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private UserLogoutParameter()
        {
        }

        /// <summary>
        /// V4.5メッセージ認証通知認証要求変換
        /// </summary>
        /// <param name="input">通知認証要求</param>
        public static AppReqExtUserLogout ToReqMessage(ReqUserLogout input)
        {
            // ApplicationRegistration is the only name given, unlike the device logout request,
            // which also passes device information and user.
            string[,] copyList =
            {
                { "AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration" }                
            };

            AppReqExtUserLogout res = new AppReqExtUserLogout();
            // True, because the result is the MessageAuth type.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);
        }

    }
}

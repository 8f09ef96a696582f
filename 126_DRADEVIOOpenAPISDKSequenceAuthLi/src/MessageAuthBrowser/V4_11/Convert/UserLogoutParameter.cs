/*
 * Converts the SDK's ReqUserLogout request into the V4_11 message AppReqExtUserLogout. The static
 * method maps a single member through CopyValue.CopyTo into a new message object and returns it.
 * The class keeps no state and cannot be instantiated from outside.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// 利用者情報からのログアウトの取得（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class UserLogoutParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private UserLogoutParameter()
        {
        }
        #endregion

        #region Method

        #region GetUserLogout
        /// <summary>
        /// 利用者情報からのログアウトの取得(GetUserLogout)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout input)
        {
            // Only ApplicationRegistration is mapped. No user or device member appears, unlike the
            // other request conversions in these files.
            string[,] relateListMessageToSdkIF =
            {
                { "AppReqExtUserLogout.ApplicationRegistration","ReqUserLogout.ApplicationRegistration" }
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();

            CopyValue copy = new CopyValue();
            // true, as for every SDK-to-message conversion in these files.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);

            // A fresh message is returned for each call.
            return result;
        }
        #endregion

        #endregion
    }
}

/*
 * Converts an SDK user-logout request into the message library's AppReqExtUserLogout. ToReqMessage
 * builds an empty message object and lets CopyValue.CopyTo fill it from a one-row name table, so
 * ApplicationRegistration is the only member carried across. The flag passed is true, as in the
 * other request converters.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResUserLogoutNS;
using ReqMessageIF = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout;
using ResMessageIF = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtUserLogoutNS.AppResExtUserLogout;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    /// <summary>
    /// UserLogout情報を変換するクラス
    /// </summary>
    class UserLogoutParameter
    {
        #region Constructors
        /// <summary>
        /// The constructor is private, so the class is never instantiated. ToReqMessage is static
        /// and keeps no state between calls.
        /// </summary>
        private UserLogoutParameter()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// UserLogoutにリクエスト情報を設定
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqMessageIF ToReqMessage(ReqUserLogout input)
        {
            // コピー元とコピー先の定義
            String[,] items = new String[,]{
                {"AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration"}
            };

            // 引数と戻り値の型が違うので要注意             
            ReqMessageIF output = new ReqMessageIF();

            // 共通関数を呼ぶ             
            new CopyValue().CopyTo(true, items, input, output);

            // 取得した情報を返す
            return output;
        }
        #endregion

        #region Data Members

        #endregion

    }
}

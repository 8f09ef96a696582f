/*
 * Converts the authentication-status report DevRptExtAuthenticationStatus into the SDK type
 * RptAuthenticationStatus. Its one static method builds a table of member-path pairs, allocates an
 * empty output and has CopyValue.CopyTo fill it from the input. The class cannot be instantiated
 * and keeps no state.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    /// <summary>
    /// 認証状態通知の動詞用のメッセージクラス
    /// </summary>
    class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }
        /// <summary>
        /// 認証状態通知のIFのReqクラスに変換
        /// </summary>
        /// <param name="input">認証状態通知のメッセージクラス</param>
        /// <returns>認証状態通知のIFのReqクラス</returns>
        public static IF.RptAuthenticationStatusNS.RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // Seven rows pair each report member on the left with its same-named SDK member on the
            // right, for example NotifyTypeResult to NotifyTypeResult.
            string[,] changeTags = {
                 {"DevRptExtAuthenticationStatus.ApplicationRegistration","RptAuthenticationStatus.ApplicationRegistration"},
                 {"DevRptExtAuthenticationStatus.DeviceInformation","RptAuthenticationStatus.DeviceInformation"},
                 {"DevRptExtAuthenticationStatus.NotifyTypeResult","RptAuthenticationStatus.NotifyTypeResult"},
                 {"DevRptExtAuthenticationStatus.Result","RptAuthenticationStatus.Result"},
                 {"DevRptExtAuthenticationStatus.CardType","RptAuthenticationStatus.CardType"},
                 {"DevRptExtAuthenticationStatus.FileName","RptAuthenticationStatus.FileName"},
                 {"DevRptExtAuthenticationStatus.theSignedForm","RptAuthenticationStatus.theSignedForm"}
             };
            IF.RptAuthenticationStatusNS.RptAuthenticationStatus output =
                            new IF.RptAuthenticationStatusNS.RptAuthenticationStatus();
            // The left column names the input type, so the flag is false, as in the other
            // request-direction converters.
            new CopyValue().CopyTo(false, changeTags, input, output);
            return output;
        }
    }
}

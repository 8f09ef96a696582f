/*
 * Converts a DevRptExtAuthenticationStatus report message into the sequence-layer
 * RptAuthenticationStatus. The single static method builds a seven-row table of same-named
 * members, creates an empty RptAuthenticationStatus and lets CopyValue.CopyTo fill it from the
 * input. Only the message-to-sequence direction is defined here, with no response conversion.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtAuthenticationStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// AuthenticationStatusのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }

#region override method

        /// <summary>
        /// DevRptExtAuthenticationStatus[メッセージ]からRptAuthenticationStatus[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevRptExtAuthenticationStatus</param>
        /// <returns>RptAuthenticationStatus</returns>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // The message type is in the first column. NotifyTypeResult, Result, CardType,
            // FileName and theSignedForm are carried alongside ApplicationRegistration and
            // DeviceInformation. A member left out of this table is not named to CopyTo.
            string[,] convList = 
            {
                { "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" }
                ,{ "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" }
                ,{ "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" }
                ,{ "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" }
                ,{ "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" }
                ,{ "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" }
                ,{ "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" }
            };

            RptAuthenticationStatus output = new RptAuthenticationStatus();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

#endregion
    }
}

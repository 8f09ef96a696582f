/*
 * Converts the account-map exchange in both directions. DevReqExtGetAccountMap requests become
 * ReqGetAccountMap, and ResGetAccountMap answers become DevResExtGetAccountMap. Each method lists
 * member-path pairs with the message type in the first column, creates an empty target, and leaves
 * the transfer to CopyValue.CopyTo. The flag is set by whether the message type is the source or
 * the target.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// GetAccountMapのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }

#region override method

        /// <summary>
        /// DevReqExtGetAccountMap[メッセージ]からReqGetAccountMap[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevReqExtGetAccountMap</param>
        /// <returns>ReqGetAccountMap</returns>
        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {
            // There are five rows. User, AccountMapType and FaxMapRequest follow the
            // ApplicationRegistration and DeviceInformation rows that most request tables in these
            // files share.
            string[,] convList = 
            {
                { "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" }
                ,{ "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" }
                ,{ "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" }
                ,{ "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" }
                ,{ "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" }
            };

            ReqGetAccountMap output = new ReqGetAccountMap();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

        /// <summary>
        /// ResGetAccountMap[シーケンス]からDevResExtGetAccountMap[メッセージ]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">ResGetAccountMap</param>
        /// <returns>DevResExtGetAccountMap</returns>
        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {
            // AccountMapType appears in both the request table and this table. The value written
            // into the response therefore comes from the ResGetAccountMap given here, not from the
            // original request.
            string[,] convList = 
            {
                { "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" }
                ,{ "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" }
                ,{ "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" }
            };

            DevResExtGetAccountMap output = new DevResExtGetAccountMap();

            CopyValue copy = new CopyValue();
            // The flag is true because the output is the first-column type.
            copy.CopyTo(true, convList, input, output);

            return output;
        }

#endregion
    }
}

/*
 * Converts the confirm-connect exchange in both directions between the version 5.0 message objects
 * and the sequence-layer objects. ToResMessage maps a ResConfirmConnect onto a new
 * DevResExtConfirmConnect. ToReqSdkIF maps a DevReqExtConfirmConnect onto a new ReqConfirmConnect.
 * Both hand a name table, the source and the target to CopyValue.CopyTo, and they share no state.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtConfirmConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// ConfirmConnectのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }

#region override method

        /// <summary>
        /// ResConfirmConnect[シーケンス]からDevResExtConfirmConnect[メッセージ]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">ResConfirmConnect</param>
        /// <returns>DevResExtConfirmConnect</returns>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {
            // There is a single row, so Result is the only member named for the response message.
            string[,] convList = 
            {
                { "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" }
            };

            DevResExtConfirmConnect output = new DevResExtConfirmConnect();

            CopyValue copy = new CopyValue();
            // The flag is true because the first column names the output type.
            copy.CopyTo(true, convList, input, output);

            return output;
        }
        /// <summary>
        /// DevReqExtConfirmConnect[メッセージ]からReqConfirmConnect[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevReqExtConfirmConnect</param>
        /// <returns>ReqConfirmConnect</returns>
        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            // ApplicationRegistration and DeviceInformation are the only request members mapped.
            string[,] convList = 
            {
                { "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" }
                ,{ "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" }
            };

            ReqConfirmConnect output = new ReqConfirmConnect();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

#endregion
    }
}

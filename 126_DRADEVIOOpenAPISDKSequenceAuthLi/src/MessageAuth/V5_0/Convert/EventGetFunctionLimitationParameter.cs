/*
 * Converts the function-limitation exchange in both directions. ToResMessage maps a
 * ResGetFunctionLimitation onto a new DevResExtGetFunctionLimitation, and ToReqSdkIF maps a
 * DevReqExtGetFunctionLimitation onto a new ReqGetFunctionLimitation. Both place the message type
 * in the first column of their table and leave the member transfer to CopyValue.CopyTo. They pass
 * true when the message is the output and false when it is the input.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetFunctionLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// GetFunctionLimitationのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

#region override method

        /// <summary>
        /// ResGetFunctionLimitation[シーケンス]からDevResExtGetFunctionLimitation[メッセージ]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">ResGetFunctionLimitation</param>
        /// <returns>DevResExtGetFunctionLimitation</returns>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {
            // There are three rows. User is returned together with Result and FunctionLimitation,
            // so the user in the response comes from the ResGetFunctionLimitation given here.
            string[,] convList = 
            {
                { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" }
                ,{ "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" }
                ,{ "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" }
            };

            DevResExtGetFunctionLimitation output = new DevResExtGetFunctionLimitation();

            CopyValue copy = new CopyValue();
            // The flag is true because the output is the first-column type.
            copy.CopyTo(true, convList, input, output);

            return output;
        }
        /// <summary>
        /// DevReqExtGetFunctionLimitation[メッセージ]からReqGetFunctionLimitation[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevReqExtGetFunctionLimitation</param>
        /// <returns>ReqGetFunctionLimitation</returns>
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {
            // There are three rows: the two blocks that most requests share, plus User.
            string[,] convList = 
            {
                { "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" }
                ,{ "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" }
                ,{ "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" }
            };

            ReqGetFunctionLimitation output = new ReqGetFunctionLimitation();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

#endregion
    }
}

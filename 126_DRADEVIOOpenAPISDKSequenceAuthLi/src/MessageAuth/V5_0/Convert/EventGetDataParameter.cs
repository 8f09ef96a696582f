/*
 * Converts the get-data exchange in both directions between the version 5.0 message objects and
 * the sequence-layer objects. A DevReqExtGetData request becomes a ReqGetData, and a ResGetData
 * answer becomes a DevResExtGetData. Each method builds its own path table, creates an empty
 * target and calls CopyValue.CopyTo. The flag tells whether the first-column message type is the
 * source or the target, and no state is shared between calls.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// GetDataのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventGetDataParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventGetDataParameter()
        {
        }

#region override method

        /// <summary>
        /// DevReqExtGetData[メッセージ]からReqGetData[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevReqExtGetData</param>
        /// <returns>ReqGetData</returns>
        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            // There are six rows. Screen and ControlValueList sit between the two blocks that most
            // requests share and the ObtainCondition and Langcode rows.
            string[,] convList = 
            {
                { "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" }
                ,{ "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" }
                ,{ "DevReqExtGetData.Screen", "ReqGetData.Screen" }
                ,{ "DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList" }
                ,{ "DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition" }
                ,{ "DevReqExtGetData.Langcode", "ReqGetData.Langcode" }
            };

            ReqGetData output = new ReqGetData();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

        /// <summary>
        /// ResGetData[シーケンス]からDevResExtGetData[メッセージ]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">ResGetData</param>
        /// <returns>DevResExtGetData</returns>
        public static DevResExtGetData ToResMessage(ResGetData input)
        {
            // There are seven rows, from Result through ReturnScreen. This is the largest response
            // table after the authenticate one, and any response field not listed here is not
            // named to CopyTo.
            string[,] convList = 
            {
                { "DevResExtGetData.Result", "ResGetData.Result" }
                ,{ "DevResExtGetData.Type", "ResGetData.Type" }
                ,{ "DevResExtGetData.Message", "ResGetData.Message" }
                ,{ "DevResExtGetData.ControlList", "ResGetData.ControlList" }
                ,{ "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" }
                ,{ "DevResExtGetData.DisplayControl", "ResGetData.DisplayControl" }
                ,{ "DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen" }
            };

            DevResExtGetData output = new DevResExtGetData();

            CopyValue copy = new CopyValue();
            // The flag is true because the output is the first-column type.
            copy.CopyTo(true, convList, input, output);

            return output;
        }

#endregion
    }
}

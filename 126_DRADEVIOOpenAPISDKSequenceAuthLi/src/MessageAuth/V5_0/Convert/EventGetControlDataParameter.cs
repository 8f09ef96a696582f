/*
 * Converts the get-control-data exchange in both directions. ToReqSdkIF maps a
 * DevReqExtGetControlData message onto a new ReqGetControlData, and ToResMessage maps a
 * ResGetControlData onto a new DevResExtGetControlData. Each method builds its own table of
 * same-named member paths, with the message type always in the first column. It then calls
 * CopyValue.CopyTo, passing false when reading from the message and true when writing to it.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// GetControlDataのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventGetControlDataParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventGetControlDataParameter()
        {
        }

#region override method

        /// <summary>
        /// DevReqExtGetControlData[メッセージ]からReqGetControlData[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevReqExtGetControlData</param>
        /// <returns>ReqGetControlData</returns>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            // There are four rows. ObtainCondition and Langcode are carried over in addition to
            // the two blocks that most request tables share.
            string[,] convList = 
            {
                { "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" }
                ,{ "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" }
                ,{ "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" }
                ,{ "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" }
            };

            ReqGetControlData output = new ReqGetControlData();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

        /// <summary>
        /// ResGetControlData[シーケンス]からDevResExtGetControlData[メッセージ]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">ResGetControlData</param>
        /// <returns>DevResExtGetControlData</returns>
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {
            // There are two rows, so Result and SelectionData are the only members named for the
            // response message.
            string[,] convList = 
            {
                { "DevResExtGetControlData.Result", "ResGetControlData.Result" }
                ,{ "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" }
            };

            DevResExtGetControlData output = new DevResExtGetControlData();

            CopyValue copy = new CopyValue();
            // The flag is true because the output is the first-column type.
            copy.CopyTo(true, convList, input, output);

            return output;
        }

#endregion
    }
}

/*
 * Converts a DevRptExtClearUserPropertiesResult report into RptClearUserPropertiesResult by
 * handing a two-row name table, the input and a new empty target to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtClearUserPropertiesResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// ClearUserPropertiesResultのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventClearUserPropertiesResultParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventClearUserPropertiesResultParameter()
        {
        }

#region override method

        /// <summary>
        /// DevRptExtClearUserPropertiesResult[メッセージ]からRptClearUserPropertiesResult[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevRptExtClearUserPropertiesResult</param>
        /// <returns>RptClearUserPropertiesResult</returns>
        public static RptClearUserPropertiesResult ToReqSdkIF(DevRptExtClearUserPropertiesResult input)
        {
            // There are only two rows: DeviceInformation and ProcessResultInfo. Unlike most
            // request tables in these files, this one has no ApplicationRegistration row.
            string[,] convList = 
            {
                { "DevRptExtClearUserPropertiesResult.DeviceInformation", "RptClearUserPropertiesResult.DeviceInformation" }
                ,{ "DevRptExtClearUserPropertiesResult.ProcessResultInfo", "RptClearUserPropertiesResult.ProcessResultInfo" }
            };

            RptClearUserPropertiesResult output = new RptClearUserPropertiesResult();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

#endregion
    }
}

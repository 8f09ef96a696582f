/*
 * Converts the SDK-side CommonLibrarySetting into the message-library type of the same name. It
 * pairs property paths in a string table and passes that table, the input and a new target to
 * CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DeviceCommunicationSettingNS;
using MIN = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class InitCommonLibrarySettingParameter
    {
        /// <summary>
        /// SDK 引数リクエスト変換
        /// </summary>
        /// <param name="input">SDKリクエスト</param>
        /// <returns>メッセージリクエスト</returns>
        public static CommonLibrarySetting ToMessage(MIN.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            string[,] paramMap = new string[,]
            {
                // MessageField,                    SDKField,
                {"CommonLibrarySetting.LogInfo",                    "CommonLibrarySetting.LogInfo"},
                {"CommonLibrarySetting.CheckDataInfo",              "CommonLibrarySetting.CheckDataInfo"},
            };

            CommonLibrarySetting message = new CommonLibrarySetting();
            // Only the LogInfo and CheckDataInfo rows are in the table, so a new setting property
            // needs its own row before it reaches the message.
            new CopyValue().CopyTo(true, paramMap, input, message);

            return message;
        }
    }
}

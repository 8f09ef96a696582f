/*
 * Converts the SDK's library settings into the message library's settings object, copying LogInfo
 * and CheckDataInfo through CopyValue.
 */
using MessageCommonLibrarySetting = DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.CommonLibrarySettingNS.CommonLibrarySetting;
using SdkCommonLibrarySetting = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class InitCommonLibrarySettingParameter
    {
        public InitCommonLibrarySettingParameter()
        {
        }

        public static MessageCommonLibrarySetting ToMessage(SdkCommonLibrarySetting input)
        {
            // Both columns read the same because both types are named CommonLibrarySetting and are
            // told apart only by the aliases above.
            string[,] copyNames = new string[2, 2] { {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"}, {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo" } };
            MessageCommonLibrarySetting rc = new MessageCommonLibrarySetting();
            new CopyValue().CopyTo(true, copyNames, input, rc);

            return rc;
        }
    }
}

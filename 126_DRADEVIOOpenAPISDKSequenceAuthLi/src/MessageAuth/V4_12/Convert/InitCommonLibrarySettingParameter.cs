/*
 * Converts the SDK common library setting into the version 4.12 message-library setting of the
 * same name. Log info and check-data info are copied through CopyValue.CopyTo.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.CommonLibrarySettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class InitCommonLibrarySettingParameter
    {
        public InitCommonLibrarySettingParameter()
        {
        }
        public static CommonLibrarySetting ToMessage(SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            CommonLibrarySetting output = new CommonLibrarySetting();
            // Both columns read the same, because the source and target types share a class name
            // and differ only by namespace.
            var maps = new string[,]
            {
                {"CommonLibrarySetting.LogInfo","CommonLibrarySetting.LogInfo"},
                { "CommonLibrarySetting.CheckDataInfo","CommonLibrarySetting.CheckDataInfo"}
            };
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }
    }
}

/*
 * Copies the library's CommonLibrarySetting into the same-named class under the SDK alias. It does
 * this through CopyValue.CopyTo with a two-row table for LogInfo and CheckDataInfo.
 */
using System;
using System.Collections.Generic;
using SDK = DRADEVIO.OpenAPISDK.MessageAuth4_8Library;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class InitCommonLibrarySettingParameter
    {
        public InitCommonLibrarySettingParameter()
        {
        }

        public static SDK.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Both columns hold identical names because the two types share a class name and
            // differ only by namespace.
            string[,] svPropTable = new string[,]
            {
                {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"},
            };

            SDK.IF.CommonLibrarySettingNS.CommonLibrarySetting ret = new SDK.IF.CommonLibrarySettingNS.CommonLibrarySetting();
            // The flag is true, with the input being the non-SDK setting.
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            return ret;
        }
    }
}

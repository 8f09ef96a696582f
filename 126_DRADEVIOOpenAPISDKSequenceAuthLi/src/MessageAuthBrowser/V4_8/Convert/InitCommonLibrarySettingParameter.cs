namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;

    internal class InitCommonLibrarySettingParameter
    {
        public InitCommonLibrarySettingParameter()
        {

        }
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.CommonLibrarySettingNS.CommonLibrarySetting returnParameter = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();

            // Both columns read CommonLibrarySetting because the source and target types have the
            // same simple name.
            string[,] arrayCommonLibrarySetting = new string[,]
                {
                    {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                    {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(true, arrayCommonLibrarySetting, input, returnParameter);

            return returnParameter;
        }

    }
}

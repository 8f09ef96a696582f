/*
 * Converts the interface-layer CommonLibrarySetting into the message library's
 * CommonLibrarySetting by handing CopyValue.CopyTo a table that names LogInfo and CheckDataInfo on
 * both sides.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.CommonLibrarySettingNS;
using CommonLibrarySettingIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class InitCommonLibrarySettingParameter
    {
        public InitCommonLibrarySettingParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static CommonLibrarySetting ToMessage(CommonLibrarySettingIF input)
        {
            // Both columns read identically because the two types share a simple name. They are
            // distinguished only by the alias CommonLibrarySettingIF used for the input type.
            string[,] name = new string[,] {
                {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                { "CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo" },
            };
            CommonLibrarySetting output = new CommonLibrarySetting();
            // true, as in the other conversions whose output is a message-library type.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }

    }
}

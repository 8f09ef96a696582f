/*
 * Converts the SequenceAuthLibrary common library settings into the message library's settings
 * type, naming LogInfo and CheckDataInfo in the table handed to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using CopyTarget = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// Sequence自体の変換可能データ型に変換する(Commonライブラリ設定)
    /// </summary>
    internal class InitCommonLibrarySettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitCommonLibrarySettingParameter() { }

        /// <summary>
        /// CommonLibrarySettingのMessage形式への変換
        /// </summary>
        /// <param name="input">CommonLibrarySettingクラス</param>
        /// <returns>CopyTarget.IF.CommonLibrarySetting</returns>
        public static CopyTarget.CommonLibrarySetting ToMessage(CommonLibrarySetting input)
        {
            // Both types are called CommonLibrarySetting, so the two columns read the same. The
            // output type is reached through the CopyTarget namespace alias, while the table
            // itself is the local named CopyTo.
            string[,] CopyTo = new string[, ]{
                {"CommonLibrarySetting.LogInfo","CommonLibrarySetting.LogInfo"},
                {"CommonLibrarySetting.CheckDataInfo","CommonLibrarySetting.CheckDataInfo"}
            };

            CopyTarget.CommonLibrarySetting o = new CopyTarget.CommonLibrarySetting();
            CopyValue Convert = new CopyValue();
            // Passes true, as for the other conversions whose output is a message-library type.
            Convert.CopyTo(true, CopyTo, input, o);
            return o;
        }

    }
}

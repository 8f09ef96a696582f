/*
 * Converts the sequence-library CommonLibrarySetting into the device-library class of the same
 * name by copying its LogInfo and CheckDataInfo properties. Unlike most converters here, the class
 * has a public constructor, although ToMessage is static.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.CommonLibrarySettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// 共通ライブラリ設定の初期化
    /// </summary>
    internal class InitCommonLibrarySettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitCommonLibrarySettingParameter()
        {
        }

        /// <summary>
        /// SDKのI/FのCommonLibrarySettingをメッセージのCommonLibrarySettingに変換
        /// </summary>
        /// <param name="input">SDKのI/FのCommonLibrarySetting</param>
        /// <returns>メッセージのCommonLibrarySetting</returns>
        public static CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Both columns read CommonLibrarySetting because the two types share a name. The left
            // path names the device-library output and the right the sequence-library input.
            string[,] map =
            {
                {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}
            };
            CommonLibrarySetting output = new CommonLibrarySetting();

            // プロパティをコピーする
            CopyValue cv = new CopyValue();
            // This passes true because the input is the second-column (sequence-library) type.
            cv.CopyTo(true, map, input, output);

            return output;
        }
    }
}

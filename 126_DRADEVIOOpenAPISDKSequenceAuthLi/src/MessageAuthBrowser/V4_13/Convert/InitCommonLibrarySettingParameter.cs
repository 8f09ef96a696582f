/*
 * Converts the SequenceAuth CommonLibrarySetting into the MessageAuthBrowser 4.13
 * CommonLibrarySetting by copying LogInfo and CheckDataInfo through CopyValue.CopyTo with the flag
 * true. Both types share the simple name CommonLibrarySetting, so each row holds the same string
 * twice, and the namespaces alone tell the two types apart.
 */
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// 共通ライブラリ設定パラメータInternal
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
        /// SequenceAuth型からメッセージAuth型に変換
        /// </summary>
        /// <param name="input">SequenceAuth型</param>
        /// <returns>メッセージAuth型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // 出力
            var output = new MessageAuthBrowser4_13Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();

            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                              output
                {"CommonLibrarySetting.LogInfo",               "CommonLibrarySetting.LogInfo"},
                {"CommonLibrarySetting.CheckDataInfo",         "CommonLibrarySetting.CheckDataInfo"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // Returns the newly created message-side setting. The constructor is public, but
            // ToMessage is static and needs no instance.
            return output;
        }
    }
}

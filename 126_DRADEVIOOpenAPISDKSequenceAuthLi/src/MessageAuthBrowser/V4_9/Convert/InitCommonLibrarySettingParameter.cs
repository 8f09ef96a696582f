/*
 * Converts the SDK's CommonLibrarySetting into the message-library type of the same name by
 * copying LogInfo and CheckDataInfo through CopyValue.CopyTo. The constructor is public, but the
 * conversion is static and needs no instance.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// 共通ライブラリ設定クラス
    /// </summary>
    /// <remarks>
    /// 共通ライブラリ設定クラス
    /// </remarks>
    class InitCommonLibrarySettingParameter
    {
        #region Constructor
        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public InitCommonLibrarySettingParameter()
        {

        }
        #endregion

        #region ToMessage
        /// <summary>
        /// メッセージ形式に変換
        /// </summary>
        /// <param name="input">共通ライブラリ設定情報</param>
        /// <returns>メッセージ形式</returns>
        /// <remarks>
        /// メッセージ形式に変換する
        /// </remarks>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            
            // Both columns read CommonLibrarySetting because the two types share a short name and
            // differ only in namespace, so only the position in the row tells the sides apart.
            String[,] param = new String[,]
            {
                  { "CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo" }
                , { "CommonLibrarySetting.CheckDataInfo","CommonLibrarySetting.CheckDataInfo" }
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.CommonLibrarySettingNS.CommonLibrarySetting temp = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();

            CopyValue deviceCopy = new CopyValue();
            // The flag is true because the input is the SDK setting and the output is the
            // message-library setting.
            deviceCopy.CopyTo(true, param, input, temp);

            return temp;
        }
        #endregion
    }
}

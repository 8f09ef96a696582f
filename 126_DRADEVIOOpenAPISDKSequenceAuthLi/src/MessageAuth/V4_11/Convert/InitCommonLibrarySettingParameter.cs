/*
 * Copies the common library settings from the SequenceAuth IF CommonLibrarySetting into a new
 * message-library CommonLibrarySetting. ToMessage lists the two members to carry over and lets
 * CopyValue.CopyTo fill the new object. The two types share the same simple name, so the aliases
 * keep them apart.
 */
using System;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using ConfigCommonLibrarySetting = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting;
    using MessageCommonLibrarySetting = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.CommonLibrarySettingNS.CommonLibrarySetting;

    /// <summary>
    /// Configから取得した共通ライブラリ設定をmessageクラスにセットする
    /// </summary>
    /// <remarks>
    /// Configから取得した共通ライブラリ設定をmessageクラスにセットする
    /// </remarks>
    internal class InitCommonLibrarySettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        public InitCommonLibrarySettingParameter()
        {
        }

        /// <summary>
        /// ConfigからMessageの変換
        /// </summary>
        /// <param name="data">
        /// Config配下のCommonLibrarySetting
        /// 共通ライブラリ設定情報
        /// </param>
        /// <returns>
        /// Message配下のCommonLibrarySetting
        /// 共通ライブラリ設定情報
        /// </returns>
        /// <remarks>
        /// Message配下のCommonLibrarySetting にConfig配下のCommonLibrarySettingの値をセットする
        /// </remarks>
        public static MessageCommonLibrarySetting ToMessage(ConfigCommonLibrarySetting data)
        {
            // Both columns hold the same text because the two types have the same class name. Only
            // LogInfo and CheckDataInfo are named to CopyTo.
            string[,] key = {
                    {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                    {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"},
                };

            var MessageSetting = new MessageCommonLibrarySetting();

            CopyValue cp = new CopyValue();
            // The flag is true because the message-library object is the destination.
            cp.CopyTo(true, key, data, MessageSetting);

            return MessageSetting; ;
        }
    }
}

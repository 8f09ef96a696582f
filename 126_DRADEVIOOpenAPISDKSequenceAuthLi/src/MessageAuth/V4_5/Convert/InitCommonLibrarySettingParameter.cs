/*
 * Builds a MessageAuth 4.5 CommonLibrarySetting from the SequenceAuth CommonLibrarySetting by
 * passing LogInfo and CheckDataInfo names to CopyValue.CopyTo. The class has no constructor of its
 * own, so unlike the other converters it can be instantiated, though its only member is static.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    /// <summary>
    /// V4.5共通ライブラリ設定用コンバーター<br/>
    /// </summary>
    internal class InitCommonLibrarySettingParameter
    {
        /// <summary>
        /// V4.5共通ライブラリ設定用コンバーター[V4.5：ToMessage]<br/>
        /// メッセージ認証共通ライブラリ設定連携用オブジェクトを連携用に変換する<br/>
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {

            // Both columns read the same because the two types share the simple name
            // CommonLibrarySetting, so the strings alone do not say which side is which.
            string[,] copyList =
            {
                { "CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo" },
                { "CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo" },
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting res = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();
            // True, because the result is the MessageAuth type.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);
        }
    }
}

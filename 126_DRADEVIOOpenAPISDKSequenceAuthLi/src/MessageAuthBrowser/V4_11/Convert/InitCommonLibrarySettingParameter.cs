/*
 * Converts the SDK's CommonLibrarySetting into the V4_11 message library's CommonLibrarySetting,
 * which has the same name but sits in a different namespace. One static method maps LogInfo and
 * CheckDataInfo through CopyValue.CopyTo into a new result. The constructor is public, but the
 * class has no instance members, so an instance has nothing to use.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// Commonライブラリ初期化設定情報（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class InitCommonLibrarySettingParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitCommonLibrarySettingParameter()
        {
        }
        #endregion

        #region Method

        #region Initialize
        /// <summary>
        /// Common初期化設定(InitializeCommon)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Both columns read the same because the two types share the name
            // CommonLibrarySetting. The left path refers to the message-side type, which is the
            // result here.
            string[,] relateListMessageToSdkIF =
            {
                { "CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo" },
                { "CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo" }
            };
            
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.CommonLibrarySettingNS.CommonLibrarySetting result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();

            CopyValue copy = new CopyValue();
            // true because the copy runs from the SDK setting into the message-side setting.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);

            // Only LogInfo and CheckDataInfo are set by this method.
            return result;
        }
        #endregion

        #endregion
    }
}

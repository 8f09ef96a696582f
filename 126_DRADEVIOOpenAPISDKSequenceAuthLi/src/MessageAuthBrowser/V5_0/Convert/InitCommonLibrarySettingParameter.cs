using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;
using MessageIF = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.CommonLibrarySettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    /// <summary>
    /// CommonLibrarySetting情報を変換クラス
    /// </summary>
    class InitCommonLibrarySettingParameter
    {
        #region Constructors
        #endregion

        #region Methods
        /// <summary>
        /// CommonLibrarySettingに値を設定
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static MessageIF.CommonLibrarySetting ToMessage(CommonLibrarySetting input)
        {
            // コピー元とコピー先の定義
            String[,] items = new String[,]{
                {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}
            };

            // 引数と戻り値の型が違うので要注意             
            MessageIF.CommonLibrarySetting output = new MessageIF.CommonLibrarySetting();

            // 共通関数を呼ぶ             
            new CopyValue().CopyTo(true, items, input, output);

            // 取得した情報を返す
            return output;
        }
        #endregion

        #region Data Members

        #endregion

    }
}

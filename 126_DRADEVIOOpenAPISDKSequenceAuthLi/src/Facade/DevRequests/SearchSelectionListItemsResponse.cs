using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 検索メニュー取得応答クラス
    /// </summary>
    public class SearchSelectionListItemsResponse
        : SelectionListItemsResponse
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchSelectionListItemsResponse()
        {
        }
    }
}

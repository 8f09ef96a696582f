/*
 * Extends the menu-fetch request with a search keyword carried in ObtainCondition. All other
 * fields use the base conversion. ToReqGetControlData adds Keyword to the message the base builds,
 * and Parse runs the base Parse before reading Keyword.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 検索メニュー取得要求クラス
    /// </summary>
    public class SearchSelectionListItemsRequest
        : SelectionListItemsRequest
    {
        #region メンバ変数

        // 検索キーワード
        private string m_Keyword;

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="request">検索メニュー取得要求</param>
        /// <exception cref="System.ArgumentNullException">request に null が指定されています。</exception>
        public SearchSelectionListItemsRequest(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData request)
            : base (request)
        {
            this.m_MessageName = "DevReqExtGetControlData";
            Parse(request);
        }

        #region メソッド

        /// <summary>
        /// IF.ReqGetControlDataのインスタンスを生成して返却
        /// </summary>
        /// <returns>生成したIF.ReqGetControlDataインスタンス</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData ToReqGetControlData()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData ret = base.ToReqGetControlData();
            // The base method always creates ObtainCondition, so this line needs no null check. A
            // null keyword is written as null.
            ret.ObtainCondition.Keyword = this.m_Keyword;
            return ret;
        }

        /// <summary>
        /// Because this overrides the base Parse, the base constructor's call to Parse also
        /// dispatches here and reads the keyword.
        /// </summary>
        public override void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // The base fields are read first: node, device, screen and control, start, length and
            // language. A malformed Start or Length throws there, before the keyword is read.
            base.Parse(source);

            // 取得条件
            if (source.ObtainCondition != null)
            {
                this.m_Keyword = source.ObtainCondition.Keyword;
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 検索キーワードの取得
        /// </summary>
        public string Keyword
        {
            get { return m_Keyword; }
        }
        #endregion
    }
}

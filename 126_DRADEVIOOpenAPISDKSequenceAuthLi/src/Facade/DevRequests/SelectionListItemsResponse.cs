/*
 * Builds and reads the reply to a list-item request. The reply holds the base result, the total
 * number of items on the other side, an end flag and the returned page of selections.
 * ToResGetControlData emits selection data only when Result is true and copies each selection's ID
 * and Name into the message list. Parse does the reverse and clears the collection first, so a
 * repeated Parse replaces the items rather than appending to them. The collection is created once
 * and Selections always returns that instance.
 */
using System;

using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Selections;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// メニュー取得応答クラス
    /// </summary>
    public class SelectionListItemsResponse
        : AuthDevResponse
    {
        #region メンバ変数
        // 取得終了フラグ
        private bool m_Ended;
        // 相手の選択肢の総数
        private int m_TotalLength;

        // 選択肢のコレクション
        private SelectionCollection m_Selections;

        // 基底オブジェクト
        private ResGetControlData m_BaseObject;
  
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectionListItemsResponse()
        {
            this.m_MessageName = "DevResExtGetControlData";
            // Created here because Parse calls Clear and Add on this collection without a null
            // check.
            this.m_Selections = new SelectionCollection();
        }

        #region メソッド

        /// <summary>
        /// IF.ResGetControlDataのインスタンスを生成して返却
        /// </summary>
        /// <returns>生成したIF.ResGetControlDataインスタンス</returns>
        public ResGetControlData ToResGetControlData()
        {
            ResGetControlData ret = new ResGetControlData();
            ret.Result = ToResult();
            // When the result is false, only Result is assigned to the message and SelectionData
            // is not set here.
            if (Result)
            {
                ret.SelectionData = PanelConvert.ToSelectionData(this.m_Selections);
                ret.SelectionData.TotalItem = this.m_TotalLength.ToString();
                ret.SelectionData.EndFlag = OAPConvert.ONOFF(this.m_Ended);

                // 選択肢一覧
                if (this.m_Selections != null && this.m_Selections.Count > 0)
                {
                    // A new list is assigned only when there is at least one selection. It
                    // replaces any list left on the converted data, and each item carries just the
                    // ID and Name.
                    ret.SelectionData.SelectionList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.SelectionList();
                    foreach (DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.Selection s in this.m_Selections)
                    {
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection item = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection();
                        item.ID = s.ID;
                        item.Name = s.Name;
                        ret.SelectionData.SelectionList.Add(item);
                    }
                }
            }
            return ret;
        }

        public virtual void Parse(ResGetControlData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            this.m_BaseObject = source;

            // Result goes to the base first. A missing Result leaves the base state unchanged, but
            // the selection data below is still read.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }

            // When SelectionData is null, the total, the end flag and the selections all keep
            // their previous values.
            if (source.SelectionData != null)
            {
                // 相手の選択肢の総数
                if (source.SelectionData.TotalItem != null)
                {
                    // A non-numeric TotalItem makes int.Parse throw FormatException. A null
                    // TotalItem keeps the previous total.
                    this.m_TotalLength = int.Parse(source.SelectionData.TotalItem);
                }

                // 終了抜け有無
                m_Ended = OAPConvert.ONOFF(source.SelectionData.EndFlag);

                // dataを空にする
                this.m_Selections.Clear();
                // コレクションを格納
                if (source.SelectionData.SelectionList != null && source.SelectionData.SelectionList.Selection != null && source.SelectionData.SelectionList.ArraySize != "0")
                {
                    // Items are added only when the list, its Selection array and an ArraySize
                    // other than the text "0" are all present. Otherwise the collection stays
                    // empty after the Clear above.
                    foreach (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection s in source.SelectionData.SelectionList.Selection)
                    {
                        this.m_Selections.Add(new DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.Selection(s.ID,s.Name));
                    }
                }
            }

        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 相手の選択肢の総数の取得/設定
        /// </summary>
        public int TotalLength
        {
            get { return this.m_TotalLength; }
            // Settable so that a handler can fill in the reply before ToResGetControlData
            // serializes it. The same applies to Ended.
            set { this.m_TotalLength = value; }
        }

        /// <summary>
        /// 相手の選択肢の取得の終了の抜けの有無
        /// </summary>
        public bool Ended
        {
            get { return this.m_Ended; }
            set { this.m_Ended = value; }
        }

        /// <summary>
        /// 相手の選択肢のコレクションの取得
        /// </summary>
        public SelectionCollection Selections
        {
            get { return this.m_Selections; }
        }
        
        /// <summary>
        /// 基底オブジェクトの取得/設定
        /// </summary>
        public ResGetControlData BaseObject
        {
            get { return this.m_BaseObject; }
            set { this.m_BaseObject = value; }
        }
        #endregion
    }
}

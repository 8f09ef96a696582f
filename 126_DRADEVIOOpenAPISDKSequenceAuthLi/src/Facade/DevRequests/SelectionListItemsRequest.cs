/*
 * Describes a request for a page of list items for a screen control. Parse turns the raw message
 * into the node, the device ID, the screen and control that raised the request, a zero-based start
 * index, an item count and a language. ToReqGetControlData writes these back, converting the start
 * index to one-based. Both methods are virtual, and SearchSelectionListItemsRequest overrides them
 * to add a keyword. Because the constructor calls Parse, an override runs before a derived
 * constructor body.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// メニュー取得要求クラス
    /// </summary>
    public class SelectionListItemsRequest
        : AuthDevRequest
    {
        #region メンバ変数
        // 処理元のイベント
        private ScreenEventInfo m_EventSource;

        //  取得開始インデックス
        private int m_StartIndex;
        // 取得個数
        private int m_Length;
        // 言語
        private PanelLanguage m_Language;

        // 基底オブジェクト
        private ReqGetControlData m_BaseObject;

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="request">メニュー取得要求</param>
        /// <exception cref="System.ArgumentNullException">request に null が指定されています。</exception>
        public SelectionListItemsRequest(ReqGetControlData request)
        {
            this.m_MessageName = "DevReqExtGetControlData";
            Parse(request);
        }

        #region メソッド

        /// <summary>
        /// IF.ReqGetControlDataのインスタンスを生成して返却
        /// </summary>
        /// <returns>生成したIF.ReqGetControlDataインスタンス</returns>
        public virtual ReqGetControlData ToReqGetControlData()
        {
            ReqGetControlData ret = new ReqGetControlData();
            ret.DeviceInformation = new DeviceInformation();
            ret.DeviceInformation.DeviceID = m_MacAddress;
            ret.ApplicationRegistration = new ApplicationRegistration();
            ret.ApplicationRegistration.Node = m_MfpNode;

            // ObtainCondition is always created, even if the parsed request had none, so overrides
            // such as the search request can write into it.
            ret.ObtainCondition = new ObtainCondition();
            // Screen and Control are written only together. This matches Parse, which sets the
            // event source only when both are present.
            if (m_EventSource != null)
            {
                ret.ObtainCondition.Screen = new Screen();
                ret.ObtainCondition.Screen.ID = m_EventSource.ScreenID;
                ret.ObtainCondition.Control = new Control();
                ret.ObtainCondition.Control.ID = m_EventSource.ControlID;
            }
            // The internal index is zero-based and the message is one-based. For example,
            // StartIndex 0 is written as "1" and StartIndex 10 as "11".
            ret.ObtainCondition.Start = (m_StartIndex + 1).ToString();
            ret.ObtainCondition.Length = m_Length.ToString();
            ret.Langcode = ((int)m_Language).ToString();

            return ret;
        }

        public virtual void Parse(ReqGetControlData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            this.m_BaseObject = source;

            // MFPノード名
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }

            // デバイス情報
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }

            // 取得条件
            if (source.ObtainCondition != null)
            {
                // 対象情報
                if (source.ObtainCondition.Screen != null && source.ObtainCondition.Control != null)
                {
                    // If either Screen or Control is missing, m_EventSource keeps its previous
                    // value, which is null on a fresh object.
                    this.m_EventSource = new ScreenEventInfo(source.ObtainCondition.Screen.ID, source.ObtainCondition.Control.ID);
                }
                // Start and Length are required once ObtainCondition is present. int.Parse throws
                // ArgumentNullException for null and FormatException for non-numeric text. For
                // example, Start "1" gives StartIndex 0 and Start "0" gives -1.
                this.m_StartIndex = int.Parse(source.ObtainCondition.Start) - 1;
                this.m_Length = int.Parse(source.ObtainCondition.Length);
            }

            // 言語設定
            if (source.Langcode != null)
            {
                int intValue = 0;

                // A null Langcode skips this block and leaves the language at its current value.
                // Non-numeric text such as "abc" becomes PanelLanguage.Undefined. A number that
                // matches no declared member also becomes Undefined.
                if (int.TryParse(source.Langcode, out intValue))
                {
                    if (!Enum.IsDefined(typeof(PanelLanguage), intValue))
                    {
                        this.m_Language = PanelLanguage.Undefined;
                    }
                    else
                    {
                        this.m_Language = (PanelLanguage)intValue;
                    }
                }
                else
                {
                    this.m_Language = PanelLanguage.Undefined;
                }
            }

        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 処理元のイベントの取得
        /// </summary>
        public ScreenEventInfo EventSource
        {
            get { return m_EventSource; }
        }

        /// <summary>
        /// 取得開始インデックスの取得
        /// </summary>
        public int StartIndex
        {
            get { return m_StartIndex; }
        }

        /// <summary>
        /// 取得個数の取得
        /// </summary>
        public int Length
        {
            get { return m_Length; }
        }

        /// <summary>
        /// 言語の取得
        /// </summary>
        public PanelLanguage Language
        {
            get { return m_Language; }
        }

        /// <summary>
        /// 基底オブジェクト取得
        /// </summary>
        public ReqGetControlData BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion
    }
}

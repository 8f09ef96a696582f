using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using RequestButton = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton;
using RequestButtonList = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.OptionalMessageList;
using RequestControl = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control;
using RequestIcon = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.IconNS.Icon;
using RequestOptionalMessageData = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.OptionalMessageData;
using ResponseControlList = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ControlList;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the PanelDialogItemsResponse element.
    /// (PanelDialogItemsResponse 要素を表現します。)
    /// </summary>
    public class PanelDialogItemsResponse : PanelScreenDataResponse
    {
        #region Field

        /// <summary>
        /// The display text of the panel dialog.
        /// (パネルダイアログの文字列)
        /// </summary>
        private String m_Text;

        /// <summary>
        /// The no of the icon to be displayed on the panel dialog.
        /// (パネルダイアログに表示するアイコンの番号)
        /// </summary>
        private Int32 m_IconNo;

        /// <summary>
        /// The collection of the panel dialog button.
        /// (パネルダイアログボタンのコレクション)
        /// </summary>
        private PanelDialogButtonCollection m_Buttons;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of PanelDialogItemsResponse class.
        /// (PanelDialogItemsResponse クラスの新しいインスタンスを初期化します。)
        /// </summary>
        public PanelDialogItemsResponse() : base(PanelScreenDataType.ItemsPanelDialog)
        {
            // The public constructor gives Text a non-null default of "1", so ToResGetData never
            // writes a null Value when a handler leaves Text unset.
            this.m_Buttons = new PanelDialogButtonCollection();
            this.m_Text = "1";
        }

        /// <summary>
        /// Initializes a new instance of PanelDialogItemsResponse class.
        /// (PanelDialogItemsResponse クラスの新しいインスタンスを初期化します。)
        /// </summary>
        /// <param name="type">The type of the panel screen data</param>
        protected PanelDialogItemsResponse(PanelScreenDataType type) : base(type)
        {
            // Derived types get an empty button collection but no default text, so Text stays null
            // until it is set or parsed.
            this.m_Buttons = new PanelDialogButtonCollection();
        }

        #endregion

        #region Method

        /// <summary>
        /// Converts a value to the ResGetData element.
        /// (値を ResGetData 要素に変換します。)
        /// </summary>
        /// <returns>
        /// The ResGetData element.
        /// (ResGetData 要素)
        /// </returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData ToResGetData()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData sourceObject;
            sourceObject = base.ToResGetData();

            // The dialog payload is written only on success; on failure the element carries just
            // what the base class writes.
            if (this.Result == true)
            {
                sourceObject.OptionalMessageData = new RequestOptionalMessageData();
                sourceObject.OptionalMessageData.Value = this.m_Text;

                // Zero means no icon, so the Icon element is omitted rather than sent as "0".
                if (this.m_IconNo != 0)
                {
                    sourceObject.OptionalMessageData.Icon = new RequestIcon();
                    sourceObject.OptionalMessageData.Icon.No = this.m_IconNo.ToString();

                }

                // Buttons can be set to null through the property, so it is checked before use; an
                // empty collection also omits the list element.
                if (this.m_Buttons != null && this.m_Buttons.Count > 0)
                {
                    sourceObject.OptionalMessageData.OptionalMessageList = new RequestButtonList();

                    foreach (PanelDialogButton sourceButton in this.m_Buttons)
                    {
                        RequestButton targetButton = new RequestButton();
                        targetButton.ID = sourceButton.ID;
                        targetButton.Name = sourceButton.Name;

                        sourceObject.OptionalMessageData.OptionalMessageList.Add(targetButton);
                    }
                }
            }

            return sourceObject;
        }

        /// <summary>
        /// Parses the ResGetData element.
        /// (ResGetData 要素を解析します。)
        /// </summary>
        /// <param name="source">The ResGetData element. (ResGetData 要素)</param>
        /// <exception cref="ArgumentNullException">source is null. (source パラメータが null です。)</exception>
        public override void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            base.Parse(source);

            RequestOptionalMessageData sourceMessage = source.OptionalMessageData;

            if (sourceMessage != null)
            {
                // Text is overwritten even when Value is null, replacing the constructor default.
                this.m_Text = sourceMessage.Value;

                if (sourceMessage.Icon != null)
                {
                    // Int32.Parse throws on a missing or non-numeric icon number rather than
                    // falling back to zero.
                    this.m_IconNo = Int32.Parse(sourceMessage.Icon.No);
                }

                // An ArraySize of "0" means the list is empty, so it is skipped even when a
                // MessageButton array is present.
                if ((sourceMessage.OptionalMessageList != null) &&
                    (sourceMessage.OptionalMessageList.MessageButton != null) &&
                    (sourceMessage.OptionalMessageList.ArraySize != "0"))
                {
                    PanelDialogButton buttonItem;

                    foreach (RequestButton sourceButton in sourceMessage.OptionalMessageList.MessageButton)
                    {
                        buttonItem = new PanelDialogButton(sourceButton.ID, sourceButton.Name);
                        // Parsed buttons are appended without clearing first, so calling Parse
                        // twice on one instance duplicates them.
                        this.m_Buttons.Add(buttonItem);
                    }
                }
            }
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets or sets a value indicating the display text of the panel dialog.
        /// (パネルダイアログの文字列を示す値を取得または設定します。)
        /// </summary>
        public String Text
        {
            get
            {
                return this.m_Text;
            }
            set
            {
                this.m_Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the no of the icon to be displayed on the panel dialog.
        /// (パネルダイアログに表示するアイコンの番号を示す値を取得または設定します。)
        /// </summary>
        public Int32 IconNo
        {
            get
            {
                return this.m_IconNo;
            }
            set
            {
                this.m_IconNo = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the collection of the panel dialog button.
        /// (パネルダイアログボタンのコレクションを示す値を取得または設定します。)
        /// </summary>
        public PanelDialogButtonCollection Buttons
        {
            get
            {
                return this.m_Buttons;
            }
            set
            {
                this.m_Buttons = value;
            }
        }

        #endregion
    }
}

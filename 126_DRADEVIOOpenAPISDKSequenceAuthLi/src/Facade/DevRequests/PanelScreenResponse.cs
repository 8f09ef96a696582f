using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using ResponseResult = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result;
using Response = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.ResGetScreen;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the PanelScreenResponse message.
    /// (PanelScreenResponse メッセージを表現します。)
    /// </summary>
    public class PanelScreenResponse : AuthDevResponse
    {
        #region Field

        /// <summary>
        /// The instance of panel screen.
        /// (パネル画面のインスタンス)
        /// </summary>
        private PanelScreen m_PanelScreen;

        /// <summary>
        /// The value indicating whether the input of the panel control should be validated.
        /// (パネルのコントロールの入力値を検証するかを示す値)
        /// </summary>
        private Boolean m_Validate;

        /// <summary>
        /// The ResGetScreen element corresponding to the instance.
        /// (インスタンスに対応した ResGetScreen 要素)
        /// </summary>
        private Response m_BaseObject;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of PanelScreenResponse class.
        /// (PanelScreenResponse クラスの新しいインスタンスを初期化します。)
        /// </summary>
        public PanelScreenResponse()
        {
            this.m_MessageName = "DevResExtGetScreen";

            // The placeholder message screen makes a success response without a handler-set screen
            // show visible text instead of nothing.
            this.m_PanelScreen = new MessageScreen();
            this.m_PanelScreen.Message = "The value is not set to PanelScreen property. Set the value in your application.";
            // Validation defaults to off, and PreCheck is only written for error screens or when
            // validation is on.
            this.m_Validate = false;

            return;
        }

        #endregion

        #region Method

        /// <summary>
        /// Converts a value to the ResGetScreen element.
        /// (値を ResGetScreen 要素に変換します。)
        /// </summary>
        /// <returns>
        /// The ResGetScreen element.
        /// (ResGetScreen 要素)
        /// </returns>
        public Response ToResGetScreen()
        {
            Response sourceObject = new Response();
            sourceObject.Result = ToResult();

            if ((this.Result == true) && (this.m_PanelScreen != null))
            {
                sourceObject.Screen = PanelConvert.ToScreen(this.m_PanelScreen);

                // PreCheck is sent with an Error screen, and with any other screen whose Validate
                // is set.
                if (this.m_PanelScreen.Type == PanelScreenType.Error || this.m_Validate)
                {
                    sourceObject.PreCheck = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.PreCheck();
                    // The boolean goes out through OAPConvert.OFFON, the same converter Parse uses
                    // to read it back.
                    sourceObject.PreCheck.Enable = OAPConvert.OFFON(this.m_Validate);
                }
            }

            return sourceObject;
        }

        /// <summary>
        /// Parses the ResGetScreen element.
        /// (ResGetScreen 要素を解析します。)
        /// </summary>
        /// <param name="source">The ResGetScreen element. (ResGetScreen 要素)</param>
        /// <exception cref="ArgumentNullException">source is null. (source パラメータが null です。)</exception>
        public virtual void Parse(Response source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            this.m_BaseObject = source;

            if (source.Result != null)
            {
                base.Parse(source.Result);
            }

            if (source.Screen != null)
            {
                // Only types 7 and 8 are turned into a screen; any other type sets the screen to
                // null. A non-numeric type throws.
                if ((Int32.Parse(source.Screen.Type) == 7) ||
                    (Int32.Parse(source.Screen.Type) == 8))
                {
                    this.m_PanelScreen = PanelConvert.ToPanelScreen(source.Screen);
                }
                else
                {
                    this.m_PanelScreen = null;
                }
            }

            // Without a PreCheck element Validate keeps its previous value.
            if (source.PreCheck != null)
            {
                this.m_Validate = OAPConvert.OFFON(source.PreCheck.Enable);
            }

            return;
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets or sets a value indicating the instance of panel screen.
        /// (パネル画面のインスタンスを示す値を取得または設定します。)
        /// </summary>
        public PanelScreen PanelScreen
        {
            get
            {
                return this.m_PanelScreen;
            }
            set
            {
                this.m_PanelScreen = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the input of the panel control should be validated.
        /// (パネルのコントロールの入力値を検証するかを示す値を取得または設定します。)
        /// </summary>
        public Boolean Validate
        {
            get
            {
                return this.m_Validate;
            }
            set
            {
                this.m_Validate = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ResGetScreen element corresponding to the instance.
        /// (インスタンスに対応した ResGetScreen 要素を示す値を取得または設定します。)
        /// </summary>
        public Response BaseObject
        {
            get
            {
                return this.m_BaseObject;
            }
            set
            {
                this.m_BaseObject = value;
            }
        }

        #endregion
    }
}

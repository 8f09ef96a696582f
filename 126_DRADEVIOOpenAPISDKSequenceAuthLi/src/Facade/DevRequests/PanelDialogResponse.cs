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
    /// Represents the PanelDialogResponse message.
    /// (PanelDialogResponse メッセージを表現します。)
    /// </summary>
    public class PanelDialogResponse : AuthDevResponse
    {
        #region Field

        /// <summary>
        /// The instance of panel dialog.
        /// (パネルダイアログのインスタンス)
        /// </summary>
        private PanelDialog m_PanelDialog;

        /// <summary>
        /// The ResGetScreen element corresponding to the instance.
        /// (インスタンスに対応した ResGetScreen 要素)
        /// </summary>
        private Response m_BaseObject;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of PanelDialogResponse class.
        /// (PanelDialogResponse クラスの新しいインスタンスを初期化します。)
        /// </summary>
        public PanelDialogResponse()
        {
            // The name is set before the dialog, matching the request name with the Res prefix.
            this.m_MessageName = "DevResExtGetScreen";

            // A default dialog means a success response carries a Screen even if the handler sets
            // nothing.
            this.m_PanelDialog = new PanelDialog();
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

            // The Screen is omitted when the result is failure or the dialog was set to null.
            if ((this.Result == true) && (this.m_PanelDialog != null))
            {
                sourceObject.Screen = PanelConvert.ToScreen(this.m_PanelDialog);
            }

            return sourceObject;
        }

        /// <summary>
        /// Parses the ResGetScreen element.
        /// (ResGetScreen 要素を解析します。)
        /// </summary>
        /// <param name="source">The ResGetScreen element. (ResGetScreen 要素)</param>
        /// <exception cref="ArgumentNullException">source is null. (source パラメータが null です。)</exception>
        public void Parse(Response source)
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
                // Only screen types 7 and 8 become a dialog; any other type clears it. A
                // non-numeric type throws.
                if ((Int32.Parse(source.Screen.Type) == 7) ||
                    (Int32.Parse(source.Screen.Type) == 8))
                {
                    // The cast assumes the converter returns a PanelDialog for types 7 and 8.
                    this.m_PanelDialog = (PanelDialog)PanelConvert.ToPanelScreen(source.Screen);
                }
                else
                {
                    this.m_PanelDialog = null;
                }
            }

            return;
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets or sets a value indicating the instance of panel dialog.
        /// (パネルダイアログのインスタンスを示す値を取得または設定します。)
        /// </summary>
        public PanelDialog PanelDialog
        {
            get
            {
                return this.m_PanelDialog;
            }
            set
            {
                this.m_PanelDialog = value;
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

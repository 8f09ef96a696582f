using System;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using RequestControlList = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ControlList;
using RequestControl = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the UserRegistrationScreenItemsResponse element.
    /// (UserRegistrationScreenItemsResponse 要素を表現します。)
    /// </summary>
    public class UserRegistrationScreenItemsResponse : PanelScreenDataResponse
    {
        #region Freild

        /// <summary>
        /// The collection of the panel control.
        /// (パネルコントロールのコレクション)
        /// </summary>
        private InputControlCollection m_InputControls;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of UserRegistrationScreenItemsResponse class.
        /// (UserRegistrationScreenItemsResponse クラスの新しいインスタンスを初期化します。)
        /// </summary>
        public UserRegistrationScreenItemsResponse() : base(PanelScreenDataType.ItemsUserRegistration)
        {
            // The collection is created once and never replaced, because the property has no
            // setter.
            this.m_InputControls = new InputControlCollection();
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

            if (this.Result == true)
            {
                // On success the control list is always sent, even when it is empty.
                sourceObject.ControlList = new RequestControlList();

                foreach (InputControl control in this.m_InputControls)
                {
                    sourceObject.ControlList.Add(PanelConvert.ToControl(control));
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

            // Clearing first means each Parse replaces the controls instead of adding to them.
            this.m_InputControls.Clear();

            // A missing list or a missing Control array leaves the collection empty.
            if ((source.ControlList != null) && (source.ControlList.Control != null))
            {
                foreach (RequestControl sourceControl in source.ControlList.Control)
                {
                    this.m_InputControls.Add(PanelConvert.ToInputControl(sourceControl));
                }
            }
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets the collection of the panel control.
        /// (パネルコントロールのコレクションを取得します。)
        /// </summary>
        public InputControlCollection InputControls
        {
            get
            {
                return this.m_InputControls;
            }
        }

        #endregion
    }
}

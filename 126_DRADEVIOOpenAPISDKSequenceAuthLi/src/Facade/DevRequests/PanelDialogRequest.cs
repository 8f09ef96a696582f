using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using Request = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the PanelDialogRequest message.
    /// (PanelDialogRequest メッセージを表現します。)
    /// </summary>
    public class PanelDialogRequest : AuthDevRequest
    {
        #region Field

        /// <summary>
        /// The ID of the panel dialog.
        /// (パネルダイアログの ID)
        /// </summary>
        private String m_PanelDialogID;

        /// <summary>
        /// The language of the panel dialog.
        /// (パネルダイアログの使用言語)
        /// </summary>
        private PanelLanguage m_Language;

        /// <summary>
        /// The ReqGetScreen element corresponding to the instance.
        /// (インスタンスに対応した ReqGetScreen 要素)
        /// </summary>
        private Request m_BaseObject;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of PanelDialogRequest class.
        /// (PanelDialogRequest クラスの新しいインスタンスを初期化します。)
        /// </summary>
        /// <param name="request">The ReqGetScreen element. (ReqGetScreen 要素)</param>
        /// <exception cref="ArgumentNullException">request is null. (request パラメータが null です。)</exception>
        public PanelDialogRequest(Request request)
        {
            // The message name is set before Parse, so it is in place even if Parse throws.
            this.m_MessageName = "DevReqExtGetScreen";

            this.Parse(request);

            return;
        }

        #endregion

        #region Method

        /// <summary>
        /// Converts a value to the ReqGetScreen element.
        /// (値を ReqGetScreen 要素に変換します。)
        /// </summary>
        /// <returns>
        /// The ReqGetScreen element.
        /// (ReqGetScreen 要素)
        /// </returns>
        public Request ToReqGetScreen()
        {
            Request sourceObject = new Request();

            sourceObject.DeviceInformation = new DeviceInformation();
            sourceObject.DeviceInformation.DeviceID = this.m_MacAddress;

            sourceObject.ApplicationRegistration = new ApplicationRegistration();
            sourceObject.ApplicationRegistration.Node = this.m_MfpNode;

            sourceObject.EventInfo = new EventInfo();
            // The event type is always written as "3" for dialog requests, whatever event the
            // parsed request carried.
            sourceObject.EventInfo.Type = "3";

            sourceObject.EventInfo.Screen = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.Screen();
            // Only the dialog ID is sent back; any other screen data in the parsed EventInfo is
            // not kept.
            sourceObject.EventInfo.Screen.ID = this.m_PanelDialogID;

            // The language goes out as its numeric enum value, for example 0 becomes "0".
            sourceObject.Langcode = ((Int32)this.m_Language).ToString();

            return sourceObject;
        }

        /// <summary>
        /// Parses the ReqGetScreen element.
        /// (ReqGetScreen 要素を解析します。)
        /// </summary>
        /// <param name="source">The ReqGetScreen element. (ReqGetScreen 要素)</param>
        /// <exception cref="ArgumentNullException">source is null. (source パラメータが null です。)</exception>
        public void Parse(Request source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // The raw element is kept before any field is read, so BaseObject is set even if a
            // later step throws.
            this.m_BaseObject = source;

            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }

            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }

            // The dialog ID is read only when both EventInfo and Screen are present; otherwise it
            // stays null.
            if ((source.EventInfo != null) && (source.EventInfo.Screen != null))
            {
                this.m_PanelDialogID = source.EventInfo.Screen.ID;
            }

            Int32 langcode;
            if ((source.Langcode != null) && Int32.TryParse(source.Langcode, out langcode))
            {
                // A non-numeric code keeps the current language; a numeric code outside the enum
                // is cast anyway, unlike PanelScreenRequest.
                this.m_Language = (PanelLanguage)langcode;
            }

            return;
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets a value indicating the ID of the panel dialog.
        /// (パネルダイアログの ID を示す値を取得します。)
        /// </summary>
        public String PanelDialogID
        {
            get
            {
                return this.m_PanelDialogID;
            }
        }

        /// <summary>
        /// Gets a value indicating the language of the panel dialog.
        /// (パネルダイアログの使用言語を示す値を取得します。)
        /// </summary>
        public PanelLanguage Language
        {
            get
            {
                return this.m_Language;
            }
        }

        /// <summary>
        /// Gets a value indicating the ReqGetScreen element corresponding to the instance.
        /// (インスタンスに対応した ReqGetScreen 要素を示す値を取得します。)
        /// </summary>
        public Request BaseObject
        {
            get
            {
                // Returns the same element that was passed in, not a copy, so changes to it show
                // in BaseObject.
                return this.m_BaseObject;
            }
        }

        #endregion
    }
}

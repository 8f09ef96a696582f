using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using Request = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the UserRegistrationScreenRequest message.
    /// (UserRegistrationScreenRequest メッセージを表現します。)
    /// </summary>
    public class UserRegistrationScreenRequest : AuthDevRequest
    {
        #region Field

        /// <summary>
        /// The event source of the user registration screen.
        /// (ユーザー認証画面を生成したイベントのソース)
        /// </summary>
        private ScreenEventInfo m_EventSource;

        /// <summary>
        /// The language of the user registration screen.
        /// (ユーザー認証画面の使用言語)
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
        /// Initializes a new instance of UserRegistrationScreenRequest class.
        /// (UserRegistrationScreenRequest クラスの新しいインスタンスを初期化します。)
        /// </summary>
        /// <param name="request">The ReqGetScreen element. (ReqGetScreen 要素)</param>
        /// <exception cref="ArgumentNullException">request is null. (request パラメータが null です。)</exception>
        public UserRegistrationScreenRequest(Request request)
        {
            // The message name is set before parsing, as in the other screen requests.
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

            // The event source read by Parse is sent back through the matching converter.
            sourceObject.EventInfo = PanelConvert.ToEventInfo(this.m_EventSource);

            sourceObject.Langcode = ((Int32)this.m_Language).ToString();

            return sourceObject;
        }

        /// <summary>
        /// Parses the ReqGetScreen element.
        /// (ReqGetScreen 要素を解析します。)
        /// </summary>
        /// <param name="source">The ReqGetScreen element. (ReqGetScreen 要素)</param>
        /// <exception cref="ArgumentNullException">source is null. (source パラメータが null です。)</exception>
        public virtual void Parse(Request source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // The raw element is stored first, so BaseObject is set even if a later conversion
            // throws.
            this.m_BaseObject = source;

            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }

            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }

            // If EventInfo is absent the event source stays null.
            if (source.EventInfo != null)
            {
                this.m_EventSource = PanelConvert.ToScreenEventInfo(source.EventInfo);
            }

            if (source.Langcode != null)
            {
                Int32 value;

                // A non-numeric code becomes -1 rather than throwing, for example "x" gives -1.
                if (Int32.TryParse(source.Langcode, out value) == true)
                {
                    if (Enum.IsDefined(typeof(PanelLanguage), value) == false)
                    {
                        // An undefined number also becomes -1, so only defined languages pass
                        // through unchanged.
                        this.m_Language = (PanelLanguage)(-1);
                    }
                    else
                    {
                        this.m_Language = (PanelLanguage)value;
                    }
                }
                else
                {
                    // Same -1 fallback for a code that cannot be parsed.
                    this.m_Language = (PanelLanguage)(-1);
                }
            }

            return;
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets a value indicating the event source of the user registration screen.
        /// (ユーザー認証画面を生成したイベントのソースを示す値を取得します。)
        /// </summary>
        public ScreenEventInfo EventSource
        {
            get
            {
                return this.m_EventSource;
            }
        }

        /// <summary>
        /// Gets a value indicating the language of the user registration screen.
        /// (ユーザー認証画面の使用言語を示す値を取得します。)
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
                // The same element that was passed to Parse, not a copy.
                return this.m_BaseObject;
            }
        }

        #endregion
    }
}

using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using Request = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the PanelScreenRequest message.
    /// (PanelScreenRequest メッセージを表現します。)
    /// </summary>
    public class PanelScreenRequest : AuthDevRequest
    {
        #region Field

        /// <summary>
        /// The event source of the panel screen.
        /// (パネル画面を生成したイベントのソース)
        /// </summary>
        private ScreenEventInfo m_EventSource;

        /// <summary>
        /// The language of the panel screen.
        /// (パネル画面の使用言語)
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
        /// Initializes a new instance of PanelScreenRequest class.
        /// (PanelScreenRequest クラスの新しいインスタンスを初期化します。)
        /// </summary>
        /// <param name="request">The ReqGetScreen element. (ReqGetScreen 要素)</param>
        /// <exception cref="ArgumentNullException">request is null. (request パラメータが null です。)</exception>
        public PanelScreenRequest(Request request)
        {
            // The message name is set before Parse, so it stays set even if Parse throws.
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

            // The stored event source is sent back through the same converter that read it, so it
            // round-trips.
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

            // The raw element is kept as it arrived, before any field is read.
            this.m_BaseObject = source;

            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }

            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }

            // If EventInfo is absent the event source stays null, and ToReqGetScreen then passes
            // null to the converter.
            if (source.EventInfo != null)
            {
                this.m_EventSource = PanelConvert.ToScreenEventInfo(source.EventInfo);
            }

            if (source.Langcode != null)
            {
                Int32 value;

                // A non-numeric or unknown code becomes -1 instead of throwing, for example "abc"
                // or an undefined 99 both give -1.
                if (Int32.TryParse(source.Langcode, out value) == true)
                {
                    if (Enum.IsDefined(typeof(PanelLanguage), value) == false)
                    {
                        // -1 is outside the defined values, so callers can tell an unknown code
                        // apart from a real language.
                        this.m_Language = (PanelLanguage)(-1);
                    }
                    else
                    {
                        this.m_Language = (PanelLanguage)value;
                    }
                }
                else
                {
                    // Same -1 fallback as for an undefined number.
                    this.m_Language = (PanelLanguage)(-1);
                }
            }

            return;
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets a value indicating the event source of the panel screen.
        /// (パネル画面を生成したイベントのソースを示す値を取得します。)
        /// </summary>
        public ScreenEventInfo EventSource
        {
            get
            {
                return this.m_EventSource;
            }
        }

        /// <summary>
        /// Gets a value indicating the language of the panel screen.
        /// (パネル画面の使用言語を示す値を取得します。)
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
                return this.m_BaseObject;
            }
        }

        #endregion
    }
}

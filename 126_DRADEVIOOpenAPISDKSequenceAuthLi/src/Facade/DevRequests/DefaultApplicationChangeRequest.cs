/*
 * Represents a device's request to set the default application, converting between the IF
 * ReqSetDefaultApplication and the SDK fields: user ID and name, optional track ID and name, the
 * default-application info and the panel language. The constructor sets the message name, creates
 * the DefaultApplicationInfo holder and then parses the IF request, which throws if it is null.
 * ToReqSetDefaultApplication builds a fresh IF object from the current field values.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// デフォルトアプリケーション設定要求 を 取得
    /// </summary>
    public class DefaultApplicationChangeRequest : AuthDevRequest
    {
        // メンバ変数
        private string m_UserID;
        private string m_UserName;

        private string m_TrackID;
        private string m_TrackName;
        private DefaultApplicationInfo m_DefaultApplication;
        private CommonLibrary.Facade.PanelLanguage m_Language;

        private IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication m_BaseObject;


        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// IFのデフォルトアプリケーション設定要求を設定
        /// </summary>
        /// <param name="request">IFのデフォルトアプリケーション設定要求</param>
        public DefaultApplicationChangeRequest(IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication request)
        {
            this.m_MessageName = "DevReqExtSetDefaultApplication";

            // Created before Parse because Parse calls m_DefaultApplication.Parse without a null
            // check.
            m_DefaultApplication = new DefaultApplicationInfo();

            this.Parse(request);
        }

        /// <summary>
        /// SDKのデフォルトアプリケーション設定要求をIFのデフォルトアプリケーション設定要求に変換
        /// </summary>
        /// <returns>IFのデフォルトアプリケーション設定要求</returns>
        public IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSetDefaultApplication()
        {
            // The device, registration, user and default-application blocks are always emitted,
            // whatever their values.
            IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication request = new IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();

            request.DeviceInformation = new IF.ReqSetDefaultApplicationNS.DeviceInformation();
            request.DeviceInformation.DeviceID = this.m_MacAddress;
            request.ApplicationRegistration = new IF.ReqSetDefaultApplicationNS.ApplicationRegistration();
            request.ApplicationRegistration.Node = this.m_MfpNode;
            request.User = new IF.ReqSetDefaultApplicationNS.User();
            request.User.ID = this.m_UserID;
            request.User.Name = this.m_UserName;
            request.DefaultApplicationInfo = new IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo();
            // The enabled flag is turned into the IF Enable text by OAPConvert.OFFON.
            request.DefaultApplicationInfo.Enable = CommonLibrary.Facade.OAPConvert.OFFON(m_DefaultApplication.Enabled);
            request.DefaultApplicationInfo.DefaultApplicationRegistration = new IF.Common.DefaultApplicationInfoNS.DefaultApplicationRegistration();
            request.DefaultApplicationInfo.DefaultApplicationRegistration.Name = m_DefaultApplication.OpenAPIApplicationName;

            // The Track block is optional: it is written only when its ID or name is set, so a
            // request parsed without a Track converts back without one.
            if (this.m_TrackID != null || this.m_TrackName != null)
            {
                request.Track = new IF.ReqSetDefaultApplicationNS.Track();
                request.Track.ID = this.m_TrackID;
                request.Track.Name = this.m_TrackName;
            }
            // The language goes out as its enum's integer value in decimal, so a language parsed
            // as UNKNOWN is written as UNKNOWN's number rather than the original Langcode text.
            request.Langcode = ((int)m_Language).ToString();

            return request;
        }

        /// <summary>
        /// SDKのデフォルトアプリケーション設定要求を設定
        /// IFのデフォルトアプリケーション設定要求をSDKのデフォルトアプリケーション設定要求へ変換後に設定する
        /// </summary>
        /// <param name="source">IFのデフォルトアプリケーション設定要求</param>
        public virtual void Parse(IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }

            // Each section is read only when present; a missing section leaves the matching fields
            // as they were.
            this.m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.User != null)
            {
                this.m_UserID = source.User.ID;
                // ID and name come from the same User block, so a block that has an ID but no Name
                // sets UserName to null.
                this.m_UserName = source.User.Name;
            }
            if (source.DefaultApplicationInfo != null)
            {
                this.m_DefaultApplication.Parse(source.DefaultApplicationInfo);
            }
            if (source.Track != null)
            {
                this.m_TrackID = source.Track.ID;
                this.m_TrackName = source.Track.Name;
            }
            // A missing Langcode leaves m_Language unchanged, which on the first parse is the
            // enum's default value.
            if (source.Langcode != null)
            {
                int tmpLanguage;
                // Langcode must be an integer string that names a PanelLanguage member: for
                // example "abc" fails TryParse, and a number with no matching member fails
                // IsDefined; both cases end as UNKNOWN.
                if (int.TryParse(source.Langcode, out tmpLanguage))
                {
                    if (Enum.IsDefined(typeof(CommonLibrary.Facade.PanelLanguage), tmpLanguage))
                    {
                        this.m_Language = (CommonLibrary.Facade.PanelLanguage)tmpLanguage;
                    }
                    else
                    {
                        this.m_Language = CommonLibrary.Facade.PanelLanguage.UNKNOWN;
                    }
                }
                else
                {
                    this.m_Language = CommonLibrary.Facade.PanelLanguage.UNKNOWN;
                }
            }
        }

        #region プロパティ
        /// <summary>
        /// ユーザーID を取得
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
        }

        /// <summary>
        /// ユーザー名 を取得
        /// </summary>
        public string UserName
        {
            get { return m_UserName; }
        }

        /// <summary>
        /// ID を取得
        /// </summary>
        public string TrackID
        {
            get { return m_TrackID; }
        }
        
        /// <summary>
        /// 名前 を取得
        /// </summary>
        public string TrackName
        {
            get { return m_TrackName; }
        }

        /// <summary>
        /// 表示言語 を取得
        /// </summary>
        public CommonLibrary.Facade.PanelLanguage Language
        {
            get { return m_Language; }
        }

        /// <summary>
        /// デフォルトアプリケーション情報 を取得
        /// </summary>
        public DefaultApplicationInfo DefaultApplication
        {
            get { return m_DefaultApplication; }
        }

        /// <summary>
        /// IFのデフォルトアプリケーション設定要求 を取得
        /// </summary>
        public IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion
    }
}

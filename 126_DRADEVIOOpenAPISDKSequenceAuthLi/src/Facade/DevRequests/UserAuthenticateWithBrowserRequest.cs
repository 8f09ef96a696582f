/*
 * Holds the device's authentication request for the browser-link variant and converts it both ways
 * between the ReqAuthenticate wire message and typed properties. The constructor runs Parse on the
 * incoming message, which keeps the message as BaseObject and fills the private fields. Along the
 * way it turns numeric text codes into enums and missing screen values into empty ones. Handlers
 * then read the read-only properties. ToReqAuthenticate rebuilds a message from the same fields
 * and writes enums back as numeric text.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos;
using ReqAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate;
using Config = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Config;
using PanelScreenValue = DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ユーザー認証(URLリンク対応)転送要求メッセージの情報を操作するクラスです。
    /// </summary>
    public class UserAuthenticateWithBrowserRequest : AuthDevRequest
    {
        #region Constructors and Destructors

        /// <summary>
        /// 指定されたIF層によるデータクラスの内容を解析して、クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="request">
        /// 
        /// </param>
        public UserAuthenticateWithBrowserRequest(ReqAuthenticate request)
        {
            this.m_MessageName = "DevReqExtAuthenticate"; //override Init;
            // Parse is a virtual call made from the constructor, so an override in a subclass runs
            // before that subclass's own constructor body; a null request throws
            // ArgumentNullException from Parse.
            Parse(request);
        }
        #endregion


        #region Other Methods

        /// <summary>
        /// プロパティの現在のインスタンスを使用して、認証転送要求情報のインスタンスを取得します。
        /// </summary>
        /// <returns></returns>
        public virtual ReqAuthenticate ToReqAuthenticate()
        {
            // The message is rebuilt from the fields rather than returned from BaseObject, so only
            // the sections mapped here are carried over.
            ReqAuthenticate request = new ReqAuthenticate();

            request.DeviceInformation = new IF.ReqAuthenticateNS.DeviceInformation();
            // DeviceID and Node come back as parsed; if the incoming message lacked those sections
            // they are null here, yet the sections themselves are still created.
            request.DeviceInformation.DeviceID = this.m_MacAddress;

            request.ApplicationRegistration = new IF.ReqAuthenticateNS.ApplicationRegistration();
            request.ApplicationRegistration.Node = this.m_MfpNode;

            // After Parse both screen values are non-null, because Parse replaces a missing value
            // with a new empty PanelScreenValue.
            request.CustomAuthValue = PanelConvert.ToCustomValue(m_AuthenticationScreen);
            request.CustomValue = PanelConvert.ToCustomValue(m_CustomAuthenticationScreen);

            // The enum goes out as its number in text: an unreadable or unknown code parsed
            // earlier is sent as the number of PanelLanguage.Undefined, and a missing code as 0,
            // the field's default.
            request.Langcode = ((int)this.m_Language).ToString();

            // Parse always assigns a device object, empty when the message had none, so after
            // Parse this section is always written; card and bio type then hold their enum
            // defaults unless set from the message.
            if (this.m_AuthenticationDevice != null)
            {
                request.AuthenticationDevice = new IF.ReqAuthenticateNS.AuthenticationDevice();
                request.AuthenticationDevice.FwVersion = this.m_AuthenticationDevice.FirmwareVersion;
                request.AuthenticationDevice.Manufacturer = this.m_AuthenticationDevice.Manufacturer;
                request.AuthenticationDevice.Product = this.m_AuthenticationDevice.Product;
                request.AuthenticationDevice.SerialNum = this.m_AuthenticationDevice.SerialNo;
                request.AuthenticationDevice.CardType = ((int)this.m_CardType).ToString();
                request.AuthenticationDevice.BioDataType = ((int)this.m_BioDataTypeInformation).ToString();
            }
            // The stream reference is passed on as is, so the same stream object is shared with
            // BaseObject and the new message.
            request.FileStream = this.m_AuthenticationData;

            // Null when the incoming message had no user attributes, in which case the section is
            // left out.
            if (this.m_UserCardInfo != null)
            {
                request.ExtUserAttributeInfo = new IF.ReqAuthenticateNS.ExtUserAttributeInfo();
                request.ExtUserAttributeInfo.EmployeeId = this.m_UserCardInfo.EmployeeId;
                request.ExtUserAttributeInfo.UserName = this.m_UserCardInfo.UserName;
                request.ExtUserAttributeInfo.DivisionName = this.m_UserCardInfo.DivisionName;
                request.ExtUserAttributeInfo.CompanyName = this.m_UserCardInfo.CompanyName;
                request.ExtUserAttributeInfo.MailAddress = this.m_UserCardInfo.MailAddress;
                request.ExtUserAttributeInfo.PhoneNumber = this.m_UserCardInfo.PhoneNumber;
            }

            // Null unless the incoming message listed parameters, so an absent list stays absent
            // instead of becoming empty.
            if (this.m_AuthenticationCacheParameters != null)
            {
                request.AuthParameterList = new IF.Common.AuthParameterListNS.AuthParameterList();
                foreach (string p in this.m_AuthenticationCacheParameters)
                {
                    request.AuthParameterList.Add(p);
                }
            }

            request.SimpleAuthenticationRequest = OAPConvert.OFFON(this.m_SimpleAuthenticationRequest);

            // 個別固有情報は送信対象としない： request.AnyInfoList, request.AnyParameterList
            
            return request;
        }

        /// <summary>
        /// 認証転送要求電文の内容からインスタンスを生成して、内容を設定します。
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(ReqAuthenticate source)
        {
            if (source == null) throw new ArgumentNullException("source");

            // Kept so BaseObject exposes the whole message, including sections not copied into
            // fields.
            m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            // The empty value is assigned first, so the property is never null even when the
            // message has no custom auth value.
            this.m_AuthenticationScreen = new PanelScreenValue();
            if (source.CustomAuthValue != null)
            {
                this.m_AuthenticationScreen = PanelConvert.ToPanelScreenValue(source.CustomAuthValue);
            }
            this.m_CustomAuthenticationScreen = new PanelScreenValue();
            if (source.CustomValue != null)
            {
                m_CustomAuthenticationScreen = PanelConvert.ToPanelScreenValue(source.CustomValue);
            }
            // When Langcode is absent the language keeps its current value. For example, "abc"
            // fails TryParse and gives Undefined, a number such as 999 that the enum lacks also
            // gives Undefined, and a defined number is cast directly.
            if (source.Langcode != null)
            {
                int langcode;
                if (Int32.TryParse(source.Langcode, out langcode))
                {
                    if (!Enum.IsDefined(typeof(PanelLanguage), langcode))
                    {
                        m_Language = PanelLanguage.Undefined;
                    }
                    else
                    {
                        m_Language = (PanelLanguage)langcode;
                    }
                }
                else
                {
                    m_Language = PanelLanguage.Undefined;
                }
            }
            // A new empty device info replaces any earlier one on every Parse, and it is then
            // overwritten when the message has a device section.
            this.m_AuthenticationDevice = new AuthenticationDeviceInfo();
            if (source.AuthenticationDevice != null)
            {
                this.m_AuthenticationDevice = new AuthenticationDeviceInfo(
                    source.AuthenticationDevice.Product,
                    source.AuthenticationDevice.Manufacturer,
                    source.AuthenticationDevice.SerialNum,
                    source.AuthenticationDevice.FwVersion);
                // CardType follows the same rule as Langcode: a missing value keeps the current
                // one, and unparsable text or an undefined number gives Undefined.
                if (source.AuthenticationDevice.CardType != null)
                {
                    int type;
                    if (Int32.TryParse(source.AuthenticationDevice.CardType, out type))
                    {
                        if (!Enum.IsDefined(typeof(AuthenticationDeviceCardType), type))
                        {
                            m_CardType = AuthenticationDeviceCardType.Undefined;
                        }
                        else
                        {
                            m_CardType = (AuthenticationDeviceCardType)type;
                        }
                    }
                    else
                    {
                        m_CardType = AuthenticationDeviceCardType.Undefined;
                    }
                }
                if (source.AuthenticationDevice.BioDataType != null)
                {
                    // Empty or non-numeric text leaves the value as it was; numbers outside the
                    // enum are cast as they are.
                    int bioDataType;
                    if (Int32.TryParse(source.AuthenticationDevice.BioDataType, out bioDataType))
                    {
                        m_BioDataTypeInformation = (BioDataType)bioDataType;
                    }
                }

            }
            m_AuthenticationData = source.FileStream;

            // When absent, the previous card info is kept, which is null for a new instance.
            if (source.ExtUserAttributeInfo != null)
            {
                m_UserCardInfo = new UserCardInfo(source.ExtUserAttributeInfo.EmployeeId, 
                    source.ExtUserAttributeInfo.UserName,                     
                    source.ExtUserAttributeInfo.DivisionName,
                    source.ExtUserAttributeInfo.CompanyName,
                    source.ExtUserAttributeInfo.MailAddress,
                    source.ExtUserAttributeInfo.PhoneNumber);
            }
            // The strings are copied into a new array, so later changes to the message's array do
            // not show through this property.
            if (source.AuthParameterList != null && source.AuthParameterList.AuthParameter != null)
            {
                this.m_AuthenticationCacheParameters = new string[source.AuthParameterList.AuthParameter.Length];
                for (int i = 0; i < source.AuthParameterList.AuthParameter.Length; i++)
                {
                    this.m_AuthenticationCacheParameters[i] = source.AuthParameterList.AuthParameter[i];
                }
            }

            // OFFON turns the message's text flag into a bool here; ToReqAuthenticate uses the
            // bool-to-text direction.
            m_SimpleAuthenticationRequest = OAPConvert.OFFON(source.SimpleAuthenticationRequest);
        }

        #endregion


        #region Properties
        /// <summary>
        /// 認証画面に対応する画面情報を取得します。
        /// </summary>
        public PanelScreenValue AuthenticationScreen
        {
            get { return this.m_AuthenticationScreen; }
        }

        /// <summary>
        /// カスタム認証の認証画面に対応する画面情報を取得します。
        /// </summary>
        public PanelScreenValue CustomAuthenticationScreen
        {
            get { return this.m_CustomAuthenticationScreen; }
        }

        /// <summary>
        /// 認証デバイスの情報を取得します。
        /// </summary>
        public AuthenticationDeviceInfo AuthenticationDevice
        {
            get { return this.m_AuthenticationDevice; }
        }

        /// <summary>
        /// 認証デバイスのカード種別情報を取得します。
        /// </summary>
        public AuthenticationDeviceCardType CardType
        {
            get { return this.m_CardType; }
        }

        /// <summary>
        /// 認証デバイスで取得した認証用データを取得します。
        /// </summary>
        public System.IO.Stream AuthenticationData
        {
            get { return this.m_AuthenticationData; }
        }

        /// <summary>
        /// 日本語および言語切替が可能な画面表示の言語情報を取得します。
        /// </summary>
        public PanelLanguage Language
        {
            get { return this.m_Language; }
        }

        /// <summary>
        /// 認証デバイスで取得したカード内容を取得します。
        /// </summary>
        public UserCardInfo UserCard
        {
            get { return this.m_UserCardInfo; }
        }

        /// <summary>
        /// デバイスにキャッシュさせる認証パラメータを取得します。
        /// </summary>
        public string[] AuthenticationCacheParameters
        {
            // Returns the internal array, so callers can change its elements.
            get { return this.m_AuthenticationCacheParameters; }
        }

        /// <summary>
        /// このクラスの元となった認証転送要求電文機能部クラスを取得します。
        /// </summary>
        public ReqAuthenticate BaseObject
        {
            get { return this.m_BaseObject; }
        }

        /// <summary>
        /// 指定条件による認証要求かどうかを取得します。
        /// </summary>
        public bool SimpleAuthenticationRequest
        {
            get { return this.m_SimpleAuthenticationRequest; }
        }
        #endregion


        #region Private Fields
        private PanelScreenValue m_AuthenticationScreen;
        private PanelScreenValue m_CustomAuthenticationScreen;
        private PanelLanguage m_Language;
        private AuthenticationDeviceInfo m_AuthenticationDevice;
        private AuthenticationDeviceCardType m_CardType;
        /// <summary>
        /// No property exposes this; it only travels from Parse into ToReqAuthenticate.
        /// </summary>
        private BioDataType m_BioDataTypeInformation;
        private System.IO.Stream m_AuthenticationData;
        private UserCardInfo m_UserCardInfo;
        private string[] m_AuthenticationCacheParameters;
        private ReqAuthenticate m_BaseObject;
        private bool m_SimpleAuthenticationRequest;
        #endregion
    }

}

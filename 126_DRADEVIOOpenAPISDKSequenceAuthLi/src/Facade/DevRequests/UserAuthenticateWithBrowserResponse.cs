/*
 * Carries the handler's answer to a browser-link authentication request and converts it both ways
 * between typed properties and the ResAuthenticate wire message. The constructor sets defaults,
 * and a handler fills User, CostCenter, Completion, the login and print permissions, the parameter
 * lists and the registration-screen fields. ToResAuthenticate writes these out, adding user data
 * only when the base result reports success. Parse reads an incoming message into the same fields,
 * turning numeric and on/off text into ints, enums and bools. AllowLogin and AllowPrint are tied
 * together through a three-way login type.
 */
using System;
using System.Net.Mail;
using ResAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate;
using Config = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Config;
using OAPConvert = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ユーザー認証(URLリンク対応)応答情報メッセージの情報を操作するクラスです。
    /// </summary>
    public class UserAuthenticateWithBrowserResponse : AuthDevResponse
    {
        #region Constructors and Destructors
        /// <summary>
        /// 文字列型のプロパティをNULLで、int型のプロパティを0に初期化して、クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UserAuthenticateWithBrowserResponse()
        {
            m_MessageName = "DevResExtAuthenticate"; //override Init;
            this.m_User = new UserInfo();
            this.m_AuthenticationServer = new RelayAuthenticationServerInfo();
            this.m_User.HelloMessage = null;
            // Defaults: function parameters are on with three zeros, so a successful response that
            // never sets them sends "0", "0", "0"; cache parameters are off with three empty
            // strings.
            m_EnableAuthenticationParameters = true;
            this.m_AuthenticationParameters = new int[3];
            this.m_EnableAuthenticationCacheParameters = false;
            this.m_AuthenticationCacheParameters = new string[3];
            for (int i = 0; i < this.m_AuthenticationCacheParameters.Length; i++)
            {
                this.m_AuthenticationCacheParameters[i] = String.Empty;
            }
            this.m_Completion = false;
            m_ChangeBiometricRegistrationScreen = false;
            m_MessageOnBiometricRegistrationScreen = string.Empty;
            m_UserRegistrationURL = string.Empty;
            m_ChangeUserRegistrationScreen = false;
        }

        #endregion


        #region Other Methods

        /// <summary>
        /// プロパティの現在のインスタンスを使用して、認証転送要求情報のインスタンスを取得します。
        /// </summary>
        /// <returns></returns>
        public virtual ResAuthenticate ToResAuthenticate()
        {
            // On a failed result only Result is filled; every other section is added under the
            // success branch.
            ResAuthenticate response = new ResAuthenticate();

            response.Result = ToResult();
            if (this.Result)
            {
                response.User = new IF.ResAuthenticateNS.User();
                response.User.ID = this.m_User.UserID;
                response.User.Name = this.m_User.UserName;
                // Cost center is optional and is sent only when a handler or Parse has set one.
                if (m_CostCenter != null)
                {
                    response.CostCenter = new IF.ResAuthenticateNS.CostCenter();
                    response.CostCenter.CostCenterID = m_CostCenter.CostCenterID;
                    response.CostCenter.CostCenterName = m_CostCenter.CostCenterName;
                    response.CostCenter.CostCenterReconfigureSetting =
                        OAPConvert.OFFON(m_CostCenter.CostCenterReconfigureSetting);
                }
                response.User.ServerName = this.m_AuthenticationServer.ServerName;
                // The server type goes out as its enum number in text.
                response.User.AuthenticationServerType = ((int)this.m_AuthenticationServer.ServerType).ToString();

                response.Track = new IF.ResAuthenticateNS.Track();
                response.Track.ID = this.m_User.TrackID;
                response.Track.Name = this.m_User.TrackName;

                // An empty message section is always attached on success.
                response.Message = new IF.Common.MessageNS.Message();

                // ユーザ情報に各機能がサポートするユーザ情報の設定を追加する: response.UserInformation
                response.UserInformation = new IF.Common.UserInformationNS.UserInformation();
                // EmailAddress is a MailAddress; only its Address string is sent.
                if (this.m_User.EmailAddress != null)
                {
                    response.UserInformation.Email = new IF.Common.UserInformationNS.Email();
                    response.UserInformation.Email.Address = this.m_User.EmailAddress.Address;
                }
                response.UserInformation.HomeDirectories = new IF.Common.UserInformationNS.HomeDirectories();
                response.UserInformation.HomeDirectories.Scan = this.m_User.ScanToHomeDirectory;
                // AccessID and Password are sent only when set; Parse never reads them back.
                if (this.m_User.SMBAccessID != null)
                {
                    response.UserInformation.HomeDirectories.AccessID = this.m_User.SMBAccessID;
                }
                if (this.m_User.SMBPassword != null)
                {
                    response.UserInformation.HomeDirectories.Password = this.m_User.SMBPassword;
                }
                // 機能固有情報に各機能に必要な個別固有情報を設定する: response.AnyParameterList
                
                if (this.m_EnableAuthenticationParameters && this.m_AuthenticationParameters != null)
                {
                    response.AnyParameterList = new IF.Common.AnyParameterListNS.AnyParameterList();
                    foreach (int param in this.m_AuthenticationParameters)
                    {
                        response.AnyParameterList.Add(param.ToString());
                    }
                }

                // Null entries are skipped and the list is created only at the first non-null one,
                // so an all-null array sends no list. Empty strings are not null, so the
                // constructor's three empty strings are sent once the flag is turned on.
                if (m_EnableAuthenticationCacheParameters == true)
                {
                    foreach(string val in m_AuthenticationCacheParameters)
                    {
                        if (val != null)
                        {
                            if (response.AuthParameterList == null)
                            {
                                response.AuthParameterList = new IF.Common.AuthParameterListNS.AuthParameterList();
                            }
                            response.AuthParameterList.Add(val);
                        }
                    }
                }
                
                // The three note texts map in order to UserData1 through UserData3.
                if( this.m_User.WelcomeNote.Visible )
                {
                    response.UserDataInfo = new IF.Common.UserDataInfoNS.UserDataInfo();
                    response.UserDataInfo.UserData1 = this.m_User.WelcomeNote.Texts[0];
                    response.UserDataInfo.UserData2 = this.m_User.WelcomeNote.Texts[1];
                    response.UserDataInfo.UserData3 = this.m_User.WelcomeNote.Texts[2];
                }
                
                // State is written for both complete and pending results; the pending branch below
                // may replace this object.
                response.AuthenticationState = new IF.ResAuthenticateNS.AuthenticationState();
                response.AuthenticationState.State = OAPConvert.ONOFF(m_Completion);
                if (m_Completion)
                {
                    response.AuthenticationState.TouchAndPrint = new IF.ResAuthenticateNS.TouchAndPrint();
                    // Login type mapping: login and print give "3", login only gives "1", and
                    // print only gives "2". Allowing neither throws ArgumentException, so a
                    // completed response must allow at least one.
                    if (this.m_AllowLogin)
                    {
                        if (this.m_AllowPrint)
                        {
                            response.AuthenticationState.TouchAndPrint.LoginType = "3";
                        }
                        else
                        {
                            response.AuthenticationState.TouchAndPrint.LoginType = "1";
                        }
                    }
                    else
                    {
                        if (this.m_AllowPrint)
                        {
                            response.AuthenticationState.TouchAndPrint.LoginType = "2";
                        }
                        else
                        {
                            throw new ArgumentException("AllowLogin");
                        }
                    }
                    response.UserAuthority = new IF.Common.UserAuthorityNS.UserAuthority();
                    // Authority is sent only with a completed authentication, as the enum number
                    // in text.
                    response.UserAuthority.AuthorityType = ((int)m_User.UserAuthorityType).ToString();
                }
                else
                {
                    // Replacing the state built above loses nothing, since in the pending case it
                    // holds only State.
                    if( m_ChangeBiometricRegistrationScreen )
                    {
                        response.AuthenticationState = new IF.ResAuthenticateNS.AuthenticationState();
                        response.AuthenticationState.State = OAPConvert.ONOFF(false);
                        response.AuthenticationState.SimpleRegistType = OAPConvert.OFFON( true );
                        response.AuthenticationState.RegistPanelMessage = m_MessageOnBiometricRegistrationScreen;
                    }

                    // User registration wins over biometric registration: when both are set,
                    // SimpleRegistType is turned back off and RegistrationScreen on, and the URL
                    // is still sent because of this flag.
                    if (m_ChangeUserRegistrationScreen)
                    {
                        response.AuthenticationState.SimpleRegistType = OAPConvert.OFFON(false);
                        response.AuthenticationState.RegistrationScreen = OAPConvert.OFFON(true);
                    }

                    // The URL is only sent when the state is plain pending (SimpleRegistType null),
                    // biometric registration ("1"), or user registration.
                    if (response.AuthenticationState.SimpleRegistType == null || 
                        response.AuthenticationState.SimpleRegistType == "1" ||
                        m_ChangeUserRegistrationScreen)
                    {
                        // A null or empty URL is left out.
                        if (!string.IsNullOrEmpty(m_UserRegistrationURL))
                        {
                            response.AuthenticationState.URL = m_UserRegistrationURL;
                        }
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// 認証転送要求電文の内容からインスタンスを生成して、内容を設定します。
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(ResAuthenticate source)
        {
            if (source == null) throw new ArgumentNullException("source");

            m_BaseObject = source;
            if (source.Result != null)
            {
                // The result part is handed to the base parse only when it is present.
                base.Parse(source.Result);
            }
            if (source.User != null)
            {
                this.m_User.UserID = source.User.ID;
                this.m_User.UserName = source.User.Name;
                this.m_AuthenticationServer.ServerName = source.User.ServerName;
                // int.Parse throws when the server type is missing or not a number, so a User
                // section must carry a numeric AuthenticationServerType.
                this.m_AuthenticationServer.ServerType = (AuthenticationServerType)int.Parse(source.User.AuthenticationServerType);
            }
            if (source.CostCenter != null)
            {
                // A new cost center object replaces any earlier one; without the section the
                // earlier one is kept.
                this.m_CostCenter = new CostCenterInfo();
                this.m_CostCenter.CostCenterID = source.CostCenter.CostCenterID;
                this.m_CostCenter.CostCenterName = source.CostCenter.CostCenterName;
                this.m_CostCenter.CostCenterReconfigureSetting =
                    OAPConvert.OFFON(source.CostCenter.CostCenterReconfigureSetting);
            }
            if (source.Track != null)
            {
                this.m_User.TrackID = source.Track.ID;
                this.m_User.TrackName = source.Track.Name;
            }
            if (source.UserInformation != null)
            {
                if (source.UserInformation.Email != null)
                {
                    // The MailAddress constructor throws on a null, empty or badly formed address,
                    // so an Email section must hold a valid address.
                    this.m_User.EmailAddress = new MailAddress(source.UserInformation.Email.Address);
                }
                if (source.UserInformation.HomeDirectories != null)
                {
                    // HomeDirectories はhttp通信を使用しない場合は情報を取得できない。
                    this.m_User.ScanToHomeDirectory = source.UserInformation.HomeDirectories.Scan;
                }
            }

            if( source.AuthenticationState != null )
            {
                m_Completion = OAPConvert.ONOFF( source.AuthenticationState.State );
                if (m_Completion)
                {
                    // Without a TouchAndPrint section the login and print flags keep their current
                    // values.
                    if (source.AuthenticationState.TouchAndPrint != null)
                    {
                        switch (source.AuthenticationState.TouchAndPrint.LoginType)
                        {
                            case "1":
                                m_AllowLogin = true;
                                m_AllowPrint = false;
                                break;
                            case "2":
                                m_AllowLogin = false;
                                m_AllowPrint = true;
                                break;
                            case "3":
                                m_AllowLogin = true;
                                m_AllowPrint = true;
                                break;
                            // Any other login type, null included, falls back to login only.
                            default:
                                m_AllowLogin = true;
                                m_AllowPrint = false;
                                break;
                        }
                    }
                }
                else 
                {
                    // Biometric fields are read only for a pending state, and only when
                    // SimpleRegistType is present; otherwise the flag and message keep their
                    // values.
                    if( source.AuthenticationState.SimpleRegistType != null )
                    {
                        m_ChangeBiometricRegistrationScreen = OAPConvert.OFFON( source.AuthenticationState.SimpleRegistType );
                        m_MessageOnBiometricRegistrationScreen = source.AuthenticationState.RegistPanelMessage;
                    }
                }

                // Registration screen and URL are read whatever the completion state.
                if (source.AuthenticationState.RegistrationScreen != null)
                {
                    m_ChangeUserRegistrationScreen = OAPConvert.OFFON(source.AuthenticationState.RegistrationScreen);
                }

                if (source.AuthenticationState.URL != null)
                {
                    m_UserRegistrationURL = source.AuthenticationState.URL;
                }
            }
            
            // There are three cases. A list with items is parsed with Int32.Parse, which throws on
            // non-numeric text. A list without items turns the parameters off. No list keeps the
            // current array and flag, so a new instance still sends the three default zeros.
            if (source.AnyParameterList != null)
            {
                if (source.AnyParameterList.AnyParameter != null)
                {
                    this.m_AuthenticationParameters = new int[source.AnyParameterList.AnyParameter.Length];
                    for (int i = 0; i < source.AnyParameterList.AnyParameter.Length; i++)
                    {
                        this.m_AuthenticationParameters[i] = Int32.Parse(source.AnyParameterList.AnyParameter[i]);
                    }
                }
                else
                {
                    this.m_EnableAuthenticationParameters = false;
                }
            }

            // A list with items turns the cache parameters on and replaces the array with a copy.
            if (source.AuthParameterList != null && source.AuthParameterList.AuthParameter != null)
            {
                this.m_EnableAuthenticationCacheParameters = true;
                this.m_AuthenticationCacheParameters = new string[source.AuthParameterList.AuthParameter.Length];
                for (int i = 0; i < source.AuthParameterList.AuthParameter.Length; i++)
                {
                    this.m_AuthenticationCacheParameters[i] = source.AuthParameterList.AuthParameter[i];
                }
            }

            // Parse never sets Visible, so the user data is copied only when the UserInfo already
            // shows the note.
            if (source.UserDataInfo != null && this.m_User.WelcomeNote.Visible )
            {
                this.m_User.WelcomeNote.Texts[0] = source.UserDataInfo.UserData1;
                this.m_User.WelcomeNote.Texts[1] = source.UserDataInfo.UserData2;
                this.m_User.WelcomeNote.Texts[2] = source.UserDataInfo.UserData3;
            }
            
            // Text that is not a number, or a number the enum lacks, gives Undefined; a missing
            // section keeps the current value.
            if( source.UserAuthority != null &&
                source.UserAuthority.AuthorityType != null )
            {
                int authorityType;
                if (Int32.TryParse(source.UserAuthority.AuthorityType, out authorityType))
                {
                    if (!Enum.IsDefined(typeof(UserAuthorityType), authorityType))
                    {
                        m_User.UserAuthorityType = UserAuthorityType.Undefined;
                    }
                    else
                    {
                        m_User.UserAuthorityType = (UserAuthorityType)authorityType;
                    }
                }
                else
                {
                    m_User.UserAuthorityType = UserAuthorityType.Undefined;
                }
            }

        }
        #endregion


        #region Properties

        /// <summary>
        /// Dereferenced without a null check in both ToResAuthenticate and Parse, so it must be
        /// non-null before either runs.
        /// </summary>
        private UserInfo m_User;

        /// <summary>
        /// ユーザー情報を取得または設定します。
        /// </summary>
        public UserInfo User
        {
            get { return this.m_User; }
            set { this.m_User = value; }
        }

        private CostCenterInfo m_CostCenter;
        /// <summary>
        /// コストセンター情報を取得または設定します。
        /// </summary>
        public CostCenterInfo CostCenter
        {
            get { return this.m_CostCenter; }
            set { this.m_CostCenter = value; }
        }

        /// <summary>
        /// Created in the constructor and never replaced; callers change its members.
        /// </summary>
        private RelayAuthenticationServerInfo m_AuthenticationServer;

        /// <summary>
        /// 認証転送先情報を取得します。
        /// </summary>
        public RelayAuthenticationServerInfo AuthenticationServer
        {
            get { return this.m_AuthenticationServer; }
        }

        private bool m_Reset;

        /// <summary>
        /// Together with AllowPrint, it decides the login type written by ToResAuthenticate and is
        /// set from that type by Parse.
        /// </summary>
        private bool m_AllowLogin;

        /// <summary>
        /// 基本認証の成否に関わらず、資源の利用を認めるか否かを示す情報を取得または設定します。
        /// </summary>
        public bool AllowLogin
        {
            get { return this.m_AllowLogin; }
            set { this.m_AllowLogin = value; }
        }

        /// <summary>
        /// Cleared by Parse when the message has an empty function parameter list; while false, no
        /// AnyParameterList is sent.
        /// </summary>
        private bool m_EnableAuthenticationParameters;
        public bool EnableAuthenticationParameters
        {
            get { return this.m_EnableAuthenticationParameters; }
            set { this.m_EnableAuthenticationParameters = value; }
        }

        private bool m_AllowPrint;

        /// <summary>
        /// 基本認証の成否に関わらず、プリント機能の利用を認めるか否かを示す情報を取得または設定します。
        /// </summary>
        public bool AllowPrint
        {
            get { return this.m_AllowPrint; }
            set { this.m_AllowPrint = value; }
        }

        /// <summary>
        /// Off by default; Parse sets it only when the message carries cache parameters.
        /// </summary>
        private bool m_EnableAuthenticationCacheParameters;
        public bool EnableAuthenticationCacheParameters
        {
            get { return this.m_EnableAuthenticationCacheParameters; }
            set { this.m_EnableAuthenticationCacheParameters = value; }
        }

        private int[] m_AuthenticationParameters;

        /// <summary>
        /// 認証パラメータを取得または設定します。
        /// </summary>
        public int[] AuthenticationParameters
        {
            // There is no setter: callers change values through the returned array, and Parse may
            // replace the array with one of another length.
            get { return this.m_AuthenticationParameters; }
        }

        private string[] m_AuthenticationCacheParameters;

        /// <summary>
        /// デバイス内にキャッシュさせる認証パラメータを取得または設定します。
        /// </summary>
        public string[] AuthenticationCacheParameters
        {
            get { return this.m_AuthenticationCacheParameters; }
        }

        /// <summary>
        /// Chooses between the completed branch, which writes login type and authority, and the
        /// pending branch, which writes registration screens and the URL.
        /// </summary>
        private bool m_Completion;
        /// <summary>
        /// 認証結果がcompleteかpendingかを取得または設定します。
        /// </summary>
        public bool Completion
        {
            get { return m_Completion; }
            set { m_Completion = value; }
        }

        /// <summary>
        /// Set by Parse; ToResAuthenticate does not use it.
        /// </summary>
        private ResAuthenticate m_BaseObject;
        /// <summary>
        /// このクラスの元になった認証転送応答メッセージ機能部クラスを取得および設定します。
        /// </summary>
        public ResAuthenticate BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

        /// <summary>
        /// Takes effect in ToResAuthenticate only when Completion is false.
        /// </summary>
        private bool m_ChangeBiometricRegistrationScreen;
        /// <summary>
        /// 生体認証登録画面への遷移を行うかどうかの情報を取得および設定します。
        /// </summary>
        public bool ChangeBiometricRegistrationScreen
        {
            get { return m_ChangeBiometricRegistrationScreen; }
            set { m_ChangeBiometricRegistrationScreen = value; }
        }

        private string m_MessageOnBiometricRegistrationScreen;
        /// <summary>
        /// 生体認証登録画面に表示する警告メッセージを取得および設定します。
        /// </summary>
        public string MessageOnBiometricRegistrationScreen
        {
            get { return m_MessageOnBiometricRegistrationScreen; }
            set { m_MessageOnBiometricRegistrationScreen = value; }
        }

        private string m_UserRegistrationURL;
        /// <summary>
        /// ユーザー登録画面のURLを取得および設定します。
        /// </summary>
        public string UserRegistrationURL
        {
            get { return m_UserRegistrationURL; }
            set { m_UserRegistrationURL = value; }
        }

        /// <summary>
        /// Takes effect only when Completion is false, and there it overrides the biometric
        /// registration type.
        /// </summary>
        private bool m_ChangeUserRegistrationScreen;
        /// <summary>
        /// ユーザー登録画面への遷移を行うかどうかの情報を取得および設定します。
        /// </summary>
        public bool ChangeUserRegistrationScreen
        {
            get { return m_ChangeUserRegistrationScreen; }
            set { m_ChangeUserRegistrationScreen = value; }
        }

        #endregion
    }
}

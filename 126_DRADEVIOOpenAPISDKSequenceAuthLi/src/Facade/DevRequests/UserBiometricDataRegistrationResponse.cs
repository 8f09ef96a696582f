using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Response parameter of SSRNExtAuthenticate method (DevReq)
    /// </summary>
    public class UserBiometricDataRegistrationResponse : AuthDevResponse
    {
        /// <summary>
        /// Flag of changing registration screen
        /// </summary>
        private bool m_ChangeBiometricRegistrationScreen;

        /// <summary>
        /// Message shown on the biometric registration panel. It is copied from the device only
        /// when SimpleRegistType is present, and is sent back only while the biometric registration
        /// screen is requested.
        /// </summary>
        private string m_MessageOnBiometricRegistrationScreen;

        /// <summary>
        /// Flag of changing registration screen
        /// </summary>
        private bool m_ChangeUserRegistrationScreen;

        /// <summary>
        /// Base SSRNExtAuthenticate response object (IF)
        /// </summary>
        private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate m_BaseObject;

        /// <summary>
        /// Application type
        /// </summary>
        private DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType m_applicationType;

        /// <summary>
        /// Next screen ID
        /// </summary>
        private string m_NextScreenID;

        /// <summary>
        /// Completion flag
        /// </summary>
        private bool m_Completion;

        /// <summary>
        /// Reset flag
        /// </summary>
        private bool m_Reset;

        /// <summary>
        /// User information
        /// </summary>
        private UserInfo m_User;

        /// <summary>
        /// Cost center information
        /// </summary>
        private CostCenterInfo m_CostCenter;

        /// <summary>
        /// Authentication server information
        /// </summary>
        private RelayAuthenticationServerInfo m_AuthenticationServer;

        /// <summary>
        /// Parameter information usage flag (ANY)
        /// </summary>
        private bool m_EnableAuthenticationParameters;

        /// <summary>
        /// Parameter information list (ANY)
        /// </summary>
        private int[] m_AuthenticationParameters;

        /// <summary>
        /// Parameter information usage flag (Auth)
        /// </summary>
        private bool m_EnableAuthenticationCacheParameters;

        /// <summary>
        /// Parameter information list (Auth)
        /// </summary>
        private string[] m_AuthenticationCacheParameters;

        /// <summary>
        /// Allow login flag
        /// </summary>
        private bool m_AllowLogin;

        /// <summary>
        /// Allow print flag
        /// </summary>
        private bool m_AllowPrint;


        /// <summary>
        /// Initialize of object (Application common)
        /// </summary>
        public UserBiometricDataRegistrationResponse( DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType applicationType)
        {
            //Set message name.
            m_MessageName = "DevResExtAuthenticate";
            //Set application type.
            m_applicationType = applicationType;
            //Instantiate user information.
            m_User = new UserInfo();
            //Instantiate authentication server information.
            m_AuthenticationServer = new RelayAuthenticationServerInfo();
            //Initialize flag.
            m_ChangeUserRegistrationScreen = false;
            m_Reset = false;
            //Instantiate parameter information(ANY).
            m_EnableAuthenticationParameters = true;
            // There are three ANY slots, each zero by default. Because the flag above is true, a
            // fresh object sends "0","0","0" unless Parse replaces or disables the list.
            m_AuthenticationParameters = new int[3];
            //Instantiate parameter information(Auth).
            m_EnableAuthenticationCacheParameters = false;
            // There are three Auth slots. They are sent only once Parse or a caller turns the
            // usage flag on.
            m_AuthenticationCacheParameters = new string[3];
            //set responce property
            m_ChangeBiometricRegistrationScreen = false;

            // The arrays from the framework start as nulls, so each Auth slot is set to an empty
            // string. The null filter in ToResAuthenticate would drop null slots but still passes
            // these empty strings through.
            for (int i = 0; i < m_AuthenticationCacheParameters.Length; i++)
            {
                m_AuthenticationCacheParameters[i] = string.Empty;
            }

            // An empty message rather than null keeps the panel message defined when the biometric
            // screen flag is set without Parse.
            m_MessageOnBiometricRegistrationScreen = string.Empty;

            //Judgment of "Authentication Event Type"
            if (applicationType == CommonLibrary.Facade.ApplicationType.TouchAndPrint)
            {
                //Judgment of "Hello Message"
                m_User.HelloMessage = null;
            }

            //Initialize next screen id
            m_NextScreenID = string.Empty;

            //Initialize reset flag
            m_Reset = false;
            
            // Note that a Copy hello message is never cleared here; only TouchAndPrint forces
            // HelloMessage to null.
            return;
        }
        #region Conversion method

        /// <summary>
        /// Get to ResAuthentica object
        /// </summary>
        /// <returns>the ResAuthentica object</returns>
        public virtual DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate ToResAuthenticate()
        {
            // Builds the reply for the device. User, track, parameter and screen sections are
            // filled only when Result is true. A failed Copy reply carries just the result and the
            // reset flag.
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate resAuthenticate = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate();

            // Converts the base result first, because Result decides which branch runs below.
            resAuthenticate.Result = ToResult();

            //Judgment of "Result"
            if (Result)
            {
                //Set User information.
                resAuthenticate.User = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.User();
                resAuthenticate.User.ID = m_User.UserID;
                resAuthenticate.User.Name = m_User.UserName;

                //Check null.
                if (m_CostCenter != null)
                {
                    //Set Cost center information.
                    resAuthenticate.CostCenter = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.CostCenter();
                    resAuthenticate.CostCenter.CostCenterID = m_CostCenter.CostCenterID;
                    resAuthenticate.CostCenter.CostCenterName = m_CostCenter.CostCenterName;
                    // Converts the reconfigure bool back to the device's off/on text. Parse reads
                    // it with the same OFFON helper, so both directions agree.
                    resAuthenticate.CostCenter.CostCenterReconfigureSetting = CommonLibrary.Facade.OAPConvert.OFFON(m_CostCenter.CostCenterReconfigureSetting);
                }

                //Set authentication server name.
                resAuthenticate.User.ServerName = m_AuthenticationServer.ServerName;
                //Set authentication server type.
                resAuthenticate.User.AuthenticationServerType = ((int)m_AuthenticationServer.ServerType).ToString();

                //Set Track information.
                resAuthenticate.Track = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.Track();
                resAuthenticate.Track.ID = m_User.TrackID;
                resAuthenticate.Track.Name = m_User.TrackName;

                //Set Message information.
                resAuthenticate.Message = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MessageNS.Message();

                //Judgment of "Authentication Event Type"
                if (m_applicationType == CommonLibrary.Facade.ApplicationType.Copy)
                {
                    // The hello message goes out only for Copy. For other application types the
                    // Message element is sent empty.
                    resAuthenticate.Message.Value = m_User.HelloMessage;
                }

                //Set user information.
                resAuthenticate.UserInformation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS.UserInformation();

                //Judgment of "Email Informaion"
                if (m_User.EmailAddress != null)
                {
                    //Set email information.
                    resAuthenticate.UserInformation.Email = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS.Email();
                    // Only the address string is sent, so any display name in the MailAddress is
                    // dropped.
                    resAuthenticate.UserInformation.Email.Address = m_User.EmailAddress.Address;
                }

                //Set Home Directories.
                resAuthenticate.UserInformation.HomeDirectories = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS.HomeDirectories();

                //Set scan.
                resAuthenticate.UserInformation.HomeDirectories.Scan = m_User.ScanToHomeDirectory;

                //Check null.
                if (m_User.SMBAccessID != null)
                {
                    //Set access ID.
                    resAuthenticate.UserInformation.HomeDirectories.AccessID = m_User.SMBAccessID;
                }
                if (m_User.SMBPassword != null)
                {
                    //Set access Password.
                    resAuthenticate.UserInformation.HomeDirectories.Password = m_User.SMBPassword;
                }
                // The ANY list is sent whenever the flag is on, even with only the default zeros.
                // Parse turns the flag off when the device sends an empty list.
                if (m_EnableAuthenticationParameters && m_AuthenticationParameters != null)
                {
                    //Instantiate parameter information(ANY).
                    resAuthenticate.AnyParameterList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS.AnyParameterList();

                    foreach (int parameter in m_AuthenticationParameters)
                    {
                        //Set parameter information(ANY).
                        resAuthenticate.AnyParameterList.Add(parameter.ToString());
                    }
                }
                //Judgment of "parameter information(Auth) usage flag"
                if (m_EnableAuthenticationCacheParameters)
                {
                    // Null entries are skipped. The list object is created only on the first
                    // non-null entry, so an all-null array sends no AuthParameterList at all.
                    foreach (string parameter in m_AuthenticationCacheParameters)
                    {
                        //Judgment of empty string.
                        if (parameter != null)
                        {
                            //Judgment of "resAuthenticate.AuthParameterList"
                            if (resAuthenticate.AuthParameterList == null)
                            {
                                //Set parameter information(Auth).
                                resAuthenticate.AuthParameterList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthParameterListNS.AuthParameterList();
                            }
                            resAuthenticate.AuthParameterList.Add(parameter);
                        }
                    }
                }

                //Judgment of "Welcome Note is Visible"
                if (m_User.WelcomeNote.Visible)
                {
                    //Set user data information.
                    resAuthenticate.UserDataInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserDataInfoNS.UserDataInfo();
                    // This assumes WelcomeNote.Texts has at least three entries whenever Visible
                    // is true. With fewer, indexing throws.
                    resAuthenticate.UserDataInfo.UserData1 = m_User.WelcomeNote.Texts[0];
                    resAuthenticate.UserDataInfo.UserData2 = m_User.WelcomeNote.Texts[1];
                    resAuthenticate.UserDataInfo.UserData3 = m_User.WelcomeNote.Texts[2];
                }

                //Judgment of "Completion Flag"
                if (m_Completion)
                {
                    //Set AuthState information.
                    resAuthenticate.AuthenticationState = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.AuthenticationState();
                    // The completed state is encoded with ONOFF, while the incomplete branches
                    // below use OFFON(true) in one place. Both helpers must keep a consistent
                    // meaning for the device to read the state.
                    resAuthenticate.AuthenticationState.State = CommonLibrary.Facade.OAPConvert.ONOFF(true);

                    //Judgment of "Authentication Event Type"
                    if (m_applicationType == CommonLibrary.Facade.ApplicationType.TouchAndPrint)
                    {
                        //Set Touch and Print information.
                        resAuthenticate.AuthenticationState.TouchAndPrint = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.TouchAndPrint();
                        //Judgment of "Login flag"
                        if (m_AllowLogin)
                        {
                            //Judgment of "Print flag"
                            if (m_AllowPrint)
                            {
                                //Set login type.
                                resAuthenticate.AuthenticationState.TouchAndPrint.LoginType = "3";
                            }
                            else
                            {
                                //Set login type.
                                resAuthenticate.AuthenticationState.TouchAndPrint.LoginType = "1";
                            }
                        }
                        else
                        {
                            //Judgment of "Print flag"
                            if (m_AllowPrint)
                            {
                                //Set login type.
                                resAuthenticate.AuthenticationState.TouchAndPrint.LoginType = "2";
                            }
                            else
                            {
                                // With neither login nor print allowed there is no valid login
                                // type. The whole conversion therefore throws instead of sending a
                                // reply. The accepted types are 1 for login only, 2 for print only
                                // and 3 for both.
                                throw new System.ArgumentException("AllowLogin");
                            }
                        }

                        //Set UserAuthority information.
                        resAuthenticate.UserAuthority = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserAuthorityNS.UserAuthority();
                        // The user authority is sent as the numeric enum value in text, and only
                        // for a completed TouchAndPrint sign-in.
                        resAuthenticate.UserAuthority.AuthorityType = ((int)m_User.UserAuthorityType).ToString();

                    }
                }
                else
                {
                    // The biometric registration screen takes priority over the user registration
                    // screen, which takes priority over a next-screen jump. Only the first
                    // matching flag affects the reply.
                    if (m_ChangeBiometricRegistrationScreen)
                    {
                        resAuthenticate.AuthenticationState = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.AuthenticationState();
                        resAuthenticate.AuthenticationState.State = CommonLibrary.Facade.OAPConvert.ONOFF(false);
                        resAuthenticate.AuthenticationState.SimpleRegistType = CommonLibrary.Facade.OAPConvert.OFFON(true);
                        resAuthenticate.AuthenticationState.RegistPanelMessage = m_MessageOnBiometricRegistrationScreen;
                        resAuthenticate.AuthenticationState.RegistrationScreen = CommonLibrary.Facade.OAPConvert.OFFON(false);
                    }
                    else if (m_ChangeUserRegistrationScreen)
                    {
                        //Set AuthState information.
                        resAuthenticate.AuthenticationState = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.AuthenticationState();
                        resAuthenticate.AuthenticationState.State = CommonLibrary.Facade.OAPConvert.ONOFF(false);
                        resAuthenticate.AuthenticationState.RegistrationScreen = CommonLibrary.Facade.OAPConvert.OFFON(true);
                    }
                    else if (!string.IsNullOrEmpty(m_NextScreenID))
                    {
                        //Set AuthState information.
                        resAuthenticate.AuthenticationState = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.AuthenticationState();
                        resAuthenticate.AuthenticationState.State = CommonLibrary.Facade.OAPConvert.ONOFF(false);
                        resAuthenticate.AuthenticationState.RegistrationScreen = CommonLibrary.Facade.OAPConvert.OFFON(false);

                        //Judgment of "Completion Flag"
                        if (!m_Completion)
                        {
                            // On a screen jump the reply is cut back to the state and screen ID,
                            // so user, track, parameters and user information are not sent. This
                            // inner test is always true here, because this branch runs only when
                            // completion is false.
                            resAuthenticate.User = null;

                            resAuthenticate.Track = null;
                            resAuthenticate.Message = null;
                            resAuthenticate.AnyParameterList = null;
                            resAuthenticate.AuthParameterList = null;
                            resAuthenticate.UserDataInfo = null;

                            resAuthenticate.UserInformation = null;

                            //Judgment of "Biometric Registration Screen"
                            if (!m_ChangeBiometricRegistrationScreen)
                            {
                                // Always true in this branch, because the biometric case was
                                // handled earlier.
                                resAuthenticate.AuthenticationState.Screen = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.Screen();
                                resAuthenticate.AuthenticationState.Screen.ID = m_NextScreenID;
                            }
                        }
                    }
                    else
                    {
                        //Set AuthState information.
                        resAuthenticate.AuthenticationState = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.AuthenticationState();
                        // This fallback state uses OFFON rather than ONOFF like the other
                        // branches. Changing either helper changes what the device receives here.
                        resAuthenticate.AuthenticationState.State = CommonLibrary.Facade.OAPConvert.OFFON(true);
                        resAuthenticate.AuthenticationState.RegistrationScreen = CommonLibrary.Facade.OAPConvert.OFFON(false);
                    }
                }
            }
            else
            {
                if (m_applicationType == CommonLibrary.Facade.ApplicationType.Copy)
                {
                    // The reset flag is sent only on a failed Copy reply.
                    resAuthenticate.ParameterReset = CommonLibrary.Facade.OAPConvert.OFFON(m_Reset);
                }
            }
            return resAuthenticate;
        }

        /// <summary>
        /// Build to object from the ResAuthentica object.
        /// </summary>
        /// <param name="source">the ResAuthentica object</param>
        public virtual void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate source)
        {
            //Check null.
            if (source == null)
            {
                // Source is checked and stored a second time just below. This has no further
                // effect.
                throw new ArgumentNullException("source");
            }

            //Save base object.
            m_BaseObject = source;

            //Check null.
            if (source == null)
            {
                //Argument exception error.
                throw new ArgumentNullException("source");
            }
            //Save base object.
            m_BaseObject = source;

            //Check null.
            if (source.Result != null)
            {
                //Set result element.
                base.Parse(source.Result);
            }
            // Fields the device omits keep their earlier values, so Parse layers onto the
            // constructor defaults or an earlier parse. It does not replace the whole state.
            int tempServerType;
            //Check null.
            if (source.User != null)
            {
                //Check null.
                if (source.User.ID != null)
                {
                    //Set user ID.
                    m_User.UserID = source.User.ID;
                }
                else
                {
                    //Set null.
                    m_User.UserID = null;
                }

                //Check null.
                if (source.User.Name != null)
                {
                    //Set user name.
                    m_User.UserName = source.User.Name;
                }
                else
                {
                    //Set null
                    m_User.UserName = null;
                }

                //Check null.
                if (source.User.ServerName != null)
                {
                    //Set authentication server name.
                    m_AuthenticationServer.ServerName = source.User.ServerName;
                }
                else
                {
                    //Set null.
                    m_AuthenticationServer.ServerName = null;
                }

                //Check null.
                if (source.User.AuthenticationServerType != null)
                {
                    //Convert to int and judge whether parse is success or not.
                    if (Int32.TryParse(source.User.AuthenticationServerType, out tempServerType))
                    {
                        //Judgment for Enumerable object change without blank.
                        if (!Enum.IsDefined(typeof(AuthenticationServerType), tempServerType))
                        {
                            // A number the enum does not define becomes Undefined. Non-numeric
                            // text is treated the same way below, so a bad server type never
                            // throws.
                            m_AuthenticationServer.ServerType = AuthenticationServerType.Undefined;
                        }
                        else
                        {
                            m_AuthenticationServer.ServerType = (AuthenticationServerType)tempServerType;
                        }
                    }
                    else
                    {
                        //Set invalid AuthenticationServerType.
                        m_AuthenticationServer.ServerType = AuthenticationServerType.Undefined;
                    }
                }
            }

            //Check null.
            if (source.CostCenter != null)
            {
                //Instantiate property of cost center.
                m_CostCenter = new CostCenterInfo();
                // Any Cost Center element replaces the info, and ToResAuthenticate then sends a
                // cost center section.
                m_CostCenter.CostCenterID = source.CostCenter.CostCenterID;
                m_CostCenter.CostCenterName = source.CostCenter.CostCenterName;
                // Reads the device's off/on text into a bool.
                m_CostCenter.CostCenterReconfigureSetting = CommonLibrary.Facade.OAPConvert.OFFON(source.CostCenter.CostCenterReconfigureSetting);
            }

            //Check null.
            if (source.Track != null)
            {
                //Check null.
                if (source.Track.ID != null)
                {
                    //Set track ID.
                    m_User.TrackID = source.Track.ID;
                }
                else
                {
                    //Set null
                    m_User.TrackID = null;
                }

                //Check null.
                if (source.Track.Name != null)
                {
                    //Set track name.
                    m_User.TrackName = source.Track.Name;
                }
                else
                {
                    //Set null
                    m_User.TrackName = null;
                }
            }

            //Judgment of "Authentication Event Type"
            if (m_applicationType == CommonLibrary.Facade.ApplicationType.Copy)
            {
                //Check null.
                if (source.Message != null)
                {
                    //Check null.
                    if (source.Message.Value != null)
                    {
                        //Set hello message.
                        m_User.HelloMessage = source.Message.Value;
                    }
                    else
                    {
                        //Set null.
                        m_User.HelloMessage = null;
                    }
                }
            }

            //Check null.
            if (source.UserInformation != null)
            {
                //Check null.
                if (source.UserInformation.Email != null)
                {
                    //Check null.
                    if (source.UserInformation.Email.Address != null)
                    {
                        //Set email address information.
                        m_User.EmailAddress = new System.Net.Mail.MailAddress(source.UserInformation.Email.Address);
                    }
                    else
                    {
                        //Set null.
                        m_User.EmailAddress = null;
                    }
                }

                //Check null.
                if (source.UserInformation.HomeDirectories != null)
                {
                    //Check null.
                    if (source.UserInformation.HomeDirectories.Scan != null)
                    {
                        //Set scan.
                        m_User.ScanToHomeDirectory = source.UserInformation.HomeDirectories.Scan;
                    }
                    else
                    {
                        //Set null.
                        m_User.ScanToHomeDirectory = null;
                    }

                    //Check null.
                    if (source.UserInformation.HomeDirectories.Print != null)
                    {
                        //Set print.
                        m_User.PrintFromHomeDirectory = source.UserInformation.HomeDirectories.Print;
                    }
                    else
                    {
                        //Set null.
                        m_User.PrintFromHomeDirectory = null;
                    }
                }
            }

            //Check null.
            if (source.ParameterReset != null)
            {
                //Set reset flag.
                m_Reset = CommonLibrary.Facade.OAPConvert.OFFON(source.ParameterReset);

            }

            //Check null.
            if (source.AnyParameterList != null)
            {
                //Check null.
                if (source.AnyParameterList.AnyParameter != null && source.AnyParameterList.ArraySize != "0")
                {
                    //Instantiate property of parameter.
                    m_AuthenticationParameters = new int[source.AnyParameterList.AnyParameter.Length];

                    // The ArraySize text must not be "0". Each entry must be numeric text, because
                    // int.Parse throws FormatException or OverflowException otherwise and aborts
                    // the rest of Parse.
                    for (int i = 0; i < source.AnyParameterList.AnyParameter.Length; i++)
                    {
                        m_AuthenticationParameters[i] = int.Parse(source.AnyParameterList.AnyParameter[i]);
                    }
                }
                else
                {
                    //Disable to use authentication parameter.
                    m_EnableAuthenticationParameters = false;
                }
            }

            // The Auth list is turned on only by a non-empty device list. An absent list leaves
            // the flag and the earlier values as they were.
            if ((source.AuthParameterList != null) && (source.AuthParameterList.AuthParameter != null) && (source.AuthParameterList.ArraySize != "0"))
            {
                //Set parameter information usage flag of Auth
                m_EnableAuthenticationCacheParameters = true;

                //Instantiate property of parameter.
                m_AuthenticationCacheParameters = new string[source.AuthParameterList.AuthParameter.Length];

                for (int i = 0; i < source.AuthParameterList.AuthParameter.Length; i++)
                {
                    // Null entries are kept here and filtered out again when the reply is built.
                    m_AuthenticationCacheParameters[i] = source.AuthParameterList.AuthParameter[i];
                }
            }

            //Judgment of "Welcome Note"
            if (source.UserDataInfo != null && m_User.WelcomeNote.Visible)
            {
                //Check null.
                if (source.UserDataInfo.UserData1 != null)
                {
                    //Set user data1.
                    m_User.WelcomeNote.Texts[0] = source.UserDataInfo.UserData1;
                }
                else
                {
                    //Set null.
                    m_User.WelcomeNote.Texts[0] = null;
                }

                //Check null.
                if (source.UserDataInfo.UserData2 != null)
                {
                    //Set user data2.
                    m_User.WelcomeNote.Texts[1] = source.UserDataInfo.UserData2;
                }
                else
                {
                    //Set null.
                    m_User.WelcomeNote.Texts[1] = null;
                }

                //Check null.
                if (source.UserDataInfo.UserData3 != null)
                {
                    //Set user data3.
                    m_User.WelcomeNote.Texts[2] = source.UserDataInfo.UserData3;
                }
                else
                {
                    //Set null.
                    m_User.WelcomeNote.Texts[2] = null;
                }
            }

            //Check null.
            if (source.AuthenticationState != null)
            {
                //Check null.
                if (source.AuthenticationState.State != null)
                {
                    //Set completion flag.
                    m_Completion = CommonLibrary.Facade.OAPConvert.ONOFF(source.AuthenticationState.State);
                }

                //Judgment of "Authentication Event Type"
                if (m_applicationType == CommonLibrary.Facade.ApplicationType.TouchAndPrint)
                {
                    //Judgment of "Completion Flag"
                    if (m_Completion)
                    {
                        //Check null.
                        if (source.AuthenticationState.TouchAndPrint != null)
                        {
                            //Judgment of "LoginType".
                            switch (source.AuthenticationState.TouchAndPrint.LoginType)
                            {
                                //Allow only login.
                                case "1":
                                    // Login type "1" means login only, matching what
                                    // ToResAuthenticate writes for that combination.
                                    m_AllowLogin = true;
                                    m_AllowPrint = false;
                                    break;
                                //Allow only print.
                                case "2":
                                    m_AllowLogin = false;
                                    m_AllowPrint = true;
                                    break;
                                //Allow both Login and Print.
                                case "3":
                                    m_AllowLogin = true;
                                    m_AllowPrint = true;
                                    break;
                                //Allow only login.
                                default:
                                    // Any other or missing login type falls back to login only.
                                    m_AllowLogin = true;
                                    m_AllowPrint = false;
                                    break;

                            }
                        }
                    }
                }

                // The panel message is taken together with the flag and may be null when the
                // device sends no message.
                if (source.AuthenticationState.SimpleRegistType != null)
                {
                    m_ChangeBiometricRegistrationScreen = CommonLibrary.Facade.OAPConvert.OFFON(source.AuthenticationState.SimpleRegistType);
                    m_MessageOnBiometricRegistrationScreen = source.AuthenticationState.RegistPanelMessage;
                }

                //Check null.
                if (source.AuthenticationState.RegistrationScreen != null)
                {
                    //Judgment of "Registration Screen"
                    m_ChangeUserRegistrationScreen = CommonLibrary.Facade.OAPConvert.OFFON(source.AuthenticationState.RegistrationScreen);
                }

                //Judgment of "Screen ID"
                if (source.AuthenticationState.Screen != null)
                {
                    //Set Screen ID.
                    m_NextScreenID = source.AuthenticationState.Screen.ID;
                }
            }

            //Check null.
            if (source.UserAuthority != null && source.UserAuthority.AuthorityType != null)
            {
                // The early returns end Parse. This block must therefore stay last, or any steps
                // added after it would be skipped once an authority type is set.
                int tempAuthorityType;
                //Convert to int and judge whether parse is success or not.
                if (Int32.TryParse(source.UserAuthority.AuthorityType, out tempAuthorityType))
                {
                    //Judgment for Enumerable object change without blank.
                    if (!Enum.IsDefined(typeof(UserAuthorityType), tempAuthorityType))
                    {
                        //Set invalid UserAuthorityType.
                        m_User.UserAuthorityType = UserAuthorityType.Undefined;
                        return;
                    }

                    //Set UserAuthorityType to m_User
                    m_User.UserAuthorityType = (UserAuthorityType)tempAuthorityType;
                    return;
                }

                //Set invalid UserAuthorityType.
                m_User.UserAuthorityType = UserAuthorityType.Undefined;

            }
        }
        #endregion

        #region Property

        /// <summary>
        /// Gets or sets base SSRNExtAuthenticate response object (IF)
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate BaseObject
        {
            // Parse sets this as well, so a later Parse overwrites any value assigned here.
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

        /// <summary>
        /// Gets or sets flag of changing registration screen
        /// </summary>
        public bool ChangeUserRegistrationScreen
        {
            get { return m_ChangeUserRegistrationScreen; }
            set { m_ChangeUserRegistrationScreen = value; }
        }
        public bool ChangeBiometricRegistrationScreen
        {
            get { return m_ChangeBiometricRegistrationScreen; }
            set { m_ChangeBiometricRegistrationScreen = value; }
        }
        public string MessageOnBiometricRegistrationScreen
        {
            get { return m_MessageOnBiometricRegistrationScreen; }
            set { m_MessageOnBiometricRegistrationScreen = value; }
        }

        /// <summary>
        /// Gets or sets completion flag
        /// </summary>
        public bool Completion
        {
            get { return m_Completion; }
            set { m_Completion = value; }
        }

        /// <summary>
        /// Gets or sets next screen ID
        /// </summary>
        public string NextScreenID
        {
            get { return m_NextScreenID; }
            set { m_NextScreenID = value; }
        }

        /// <summary>
        /// Gets or sets reset flag
        /// </summary>
        public bool Reset
        {
            get { return m_Reset; }
            set { m_Reset = value; }
        }

        /// <summary>
        /// Gets or sets user information
        /// </summary>
        public UserInfo User
        {
            get { return m_User; }
            set { m_User = value; }
        }

        /// <summary>
        /// Gets or sets cost center information
        /// </summary>
        public CostCenterInfo CostCenter
        {
            get { return m_CostCenter; }
            set { m_CostCenter = value; }
        }

        /// <summary>
        /// Gets or sets relay authentication server information
        /// </summary>
        public RelayAuthenticationServerInfo AuthenticationServer
        {
            // This has no setter. The instance created in the constructor is the only one, and
            // Parse fills it in place.
            get { return m_AuthenticationServer; }
        }

        /// <summary>
        /// Gets or sets parameter information usage flag (ANY)
        /// </summary>
        public bool EnableAuthenticationParameters
        {
            get { return m_EnableAuthenticationParameters; }
            set { m_EnableAuthenticationParameters = value; }
        }

        /// <summary>
        /// Gets or sets parameter information usage flag (Auth)
        /// </summary>
        public bool EnableAuthenticationCacheParameters
        {
            get { return m_EnableAuthenticationCacheParameters; }
            set { m_EnableAuthenticationCacheParameters = value; }
        }

        /// <summary>
        /// Gets authentication parameters list (ANY)
        /// </summary>
        public int[] AuthenticationParameters
        {
            // Returns the live array, so callers can change the values that are sent. The array is
            // replaced whenever Parse reads a non-empty ANY list.
            get { return m_AuthenticationParameters; }
        }

        /// <summary>
        /// Gets list of parameter information (Auth)
        /// </summary>
        public string[] AuthenticationCacheParameters
        {
            // Returns the live array. Entries set to null are skipped when the reply is built.
            get { return m_AuthenticationCacheParameters; }
        }

        /// <summary>
        /// Gets or sets allow login flag
        /// </summary>
        public bool AllowLogin
        {
            get { return m_AllowLogin; }
            set { m_AllowLogin = value; }
        }

        /// <summary>
        /// Gets or sets allow print flag
        /// </summary>
        public bool AllowPrint
        {
            get { return m_AllowPrint; }
            set { m_AllowPrint = value; }
        }

        #endregion
    }
}

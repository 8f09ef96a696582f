/*
 * Holds the device's authentication settings as five flags and converts them to and from the
 * ReqChangeAuthenticationSetting message. Send picks either the software or the browser
 * authentication client by application type and passes this object with the administrator
 * password. ToReqChangeAuthenticationSetting encodes the flags as code strings, and Parse decodes
 * them. AllowPublicUser and LoginPublicUserAfterLogout together share the single PublicSetting
 * code.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    public class ChangeAuthenticationSettingRequest : AuthAppRequest
    {
        private bool m_RelayAuthentication;
        private bool m_AllowPublicUser;
        private bool m_AllowBoxAdmin;
        private bool m_LoginPublicUserAfterLogout;
        private bool m_AllowChangePublicUserSetting;

        /// <summary>
        /// Set by Parse and by the property. It is never read when the message is built.
        /// </summary>
        private ReqChangeAuthenticationSetting m_BaseObject;

        /// <summary>
        /// By default relay authentication is on, public users and box admin are allowed, and
        /// changing the public user setting is allowed. Public login after logout is off.
        /// </summary>
        public ChangeAuthenticationSettingRequest()
        {
            m_MessageName = "AppReqExtChangeAuthenticationSetting";
            m_RelayAuthentication = true;
            m_AllowPublicUser = true;
            m_AllowBoxAdmin = true;
            m_LoginPublicUserAfterLogout = false;
            m_AllowChangePublicUserSetting = true;
        }

        /// <summary>
        /// Both AuthSWApl and AuthBrowserApl are accepted, and each gets its own client manager.
        /// Any other type throws before sending. A NACK is recorded and returns false; other
        /// exceptions propagate.
        /// </summary>
        public bool Send(string address, string adminPassword)
        {
            m_NackError = null;
            m_HasNackError = false;
            AuthClientBase ac = null;
            switch (this.ClientProtocol.FunctionVersion.ApplicationType)
            {
                case ApplicationType.AuthSWApl:
                    ac = AuthClientManager.GetAuthClient(address);
                    break;

                case ApplicationType.AuthBrowserApl:
                    ac = AuthBrowserClientManager.GetAuthBrowserClient(address);
                    break;

                default:
                    throw new SDKLibraryInvalidOperationException(
                        "ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + this.ClientProtocol.FunctionVersion.ApplicationType);
            }
            ac.SetClientProtocol(this.ClientProtocol);
            try
            {
                ac.ChangeAuthenticationSetting(this, adminPassword);
                return true;
            }
            catch (SDKLibraryNackException error)
            {
                m_NackError = error;
                m_HasNackError = true;
            }
            return false;
        }

        /// <summary>
        /// リクエスト値を<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting"/>クラスのインスタンスに格納して返します。
        /// </summary>
        /// <returns><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting"/></returns>
        public ReqChangeAuthenticationSetting ToReqChangeAuthenticationSetting()
        {
            ReqChangeAuthenticationSetting req = new ReqChangeAuthenticationSetting();
            req.AuthenticationInformation = new AuthenticationInformation();
            // AuthSetting is "4" for relay authentication and "1" otherwise. No other codes are
            // produced.
            if (m_RelayAuthentication)
            {
                req.AuthenticationInformation.AuthSetting = "4";
            }
            else
            {
                req.AuthenticationInformation.AuthSetting = "1";
            }
            // PublicSetting is "2" whenever public users are not allowed, regardless of
            // LoginPublicUserAfterLogout. It is "3" when they are allowed with login after logout,
            // and "1" when allowed without it. For example, AllowPublicUser false with
            // LoginPublicUserAfterLogout true still gives "2".
            if(!m_AllowPublicUser)
            {
                req.AuthenticationInformation.PublicSetting = "2";
            }
            else if(m_AllowPublicUser && m_LoginPublicUserAfterLogout)
            {
                req.AuthenticationInformation.PublicSetting = "3";
            }
            else
            {
                req.AuthenticationInformation.PublicSetting = "1";
            }
            // Both remaining flags go out through ONOFF, and Parse reads them back with ONOFF.
            req.AuthenticationInformation.BoxAdmin = OAPConvert.ONOFF(m_AllowBoxAdmin);
            req.AuthenticationInformation.PublicInfo = OAPConvert.ONOFF(m_AllowChangePublicUserSetting);
            
            return req;
        }

        /// <summary>
        /// 指定された<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting"/>クラスのインスタンスから、リクエスト値を取得して解析します。
        /// </summary>
        /// <param name="source"><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting"/></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="source"/>が null参照です。</exception>
        public virtual void Parse(ReqChangeAuthenticationSetting source)
        {
            if (null == source)
            {
                throw new ArgumentNullException("source");
            }
            m_BaseObject = source;
            // A missing AuthenticationInformation leaves every flag unchanged.
            if (source.AuthenticationInformation != null)
            {
                if (source.AuthenticationInformation.BoxAdmin != null)
                {
                    m_AllowBoxAdmin = OAPConvert.ONOFF(source.AuthenticationInformation.BoxAdmin);
                }
                if (source.AuthenticationInformation.PublicInfo != null)
                {
                    m_AllowChangePublicUserSetting = OAPConvert.ONOFF(source.AuthenticationInformation.PublicInfo);
                }
                // Code "2" clears AllowPublicUser but leaves LoginPublicUserAfterLogout as it was.
                // Code "3" sets both. Any other value, null included, means allowed without login
                // after logout.
                if (source.AuthenticationInformation.PublicSetting == "2")
                {
                    m_AllowPublicUser = false;
                }
                else if (source.AuthenticationInformation.PublicSetting == "3")
                {
                    m_AllowPublicUser = true;
                    m_LoginPublicUserAfterLogout = true;
                }
                else
                {
                    m_AllowPublicUser = true;
                    m_LoginPublicUserAfterLogout = false;
                }
                // Only "4" means relay. "1", any other code, and null all clear the flag.
                if (source.AuthenticationInformation.AuthSetting == "4")
                {
                    m_RelayAuthentication = true;
                }
                else
                {
                    m_RelayAuthentication = false;
                }
            }
        }

        public bool RelayAuthentication
        {
            get
            {
                return m_RelayAuthentication;
            }
            set
            {
                m_RelayAuthentication = value;
            }
        }

        public bool AllowPublicUser
        {
            get
            {
                return m_AllowPublicUser;
            }
            set
            {
                m_AllowPublicUser = value;
            }
        }

        public bool AllowBoxAdmin
        {
            get
            {
                return m_AllowBoxAdmin;
            }
            set
            {
                m_AllowBoxAdmin = value;
            }
        }

        public bool LoginPublicUserAfterLogout
        {
            get
            {
                return m_LoginPublicUserAfterLogout;
            }
            set
            {
                m_LoginPublicUserAfterLogout = value;
            }
        }

        public bool AllowChangePublicUserSetting
        {
            get
            {
                return m_AllowChangePublicUserSetting;
            }
            set
            {
                m_AllowChangePublicUserSetting = value;
            }
        }

        public ReqChangeAuthenticationSetting BaseObject
        {
            get
            {
                return m_BaseObject;
            }
            set
            {
                m_BaseObject = value;
            }
        }
    }
}

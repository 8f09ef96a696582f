/*
 * Base for requests that switch the device panel to another screen through the change-screen
 * message. Each subclass constructor fixes the screen type, and the application number and ID
 * identify the requesting application. Send chooses the client by application type and passes this
 * object. ToReqChangeScreen builds the message and subclasses extend it after calling the base
 * version; Parse reads it back in the same order.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    public abstract class ChangePanelScreenRequest : AuthAppRequest
    {
        private int m_ApplicationNo;
        private string m_ApplicationID;
        /// <summary>
        /// Has no public accessor. It is set only by the constructor and Parse, and it is sent as
        /// the enum's integer value.
        /// </summary>
        private PanelScreenType m_PanelScreenType;

        private ReqChangeScreen m_BaseObject;

        /// <summary>
        /// ApplicationNo stays 0 and ApplicationID starts empty until the caller sets them.
        /// </summary>
        public ChangePanelScreenRequest(PanelScreenType screenType)
        {
            m_MessageName = "AppReqExtChangeScreen";
            m_PanelScreenType = screenType;
            m_ApplicationID = string.Empty;
        }

        /// <summary>
        /// Software and browser authentication types pick their own client managers, and any other
        /// type throws. A NACK is stored and returns false.
        /// </summary>
        public bool Send(string address)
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
                ac.ChangePanelScreen(this);
            }
            catch (SDKLibraryNackException error)
            {
                m_NackError = error;
                m_HasNackError = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// リクエスト値を<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/>クラスのインスタンスに格納して返します。
        /// </summary>
        /// <returns><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/></returns>
        public virtual ReqChangeScreen ToReqChangeScreen()
        {
            ReqChangeScreen req = new ReqChangeScreen();
            req.ApplicationRegistration = new ApplicationRegistration();
            req.ApplicationRegistration.No = m_ApplicationNo.ToString();
            req.ApplicationRegistration.ID = m_ApplicationID;
            req.Screen = new Screen();
            // The screen type goes out as a decimal string, so the enum's numeric value is the
            // code on the wire.
            req.Screen.Type = ((int)m_PanelScreenType).ToString();
            return req;
        }

        /// <summary>
        /// 指定された<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/>クラスのインスタンスから、リクエスト値を取得して解析します。
        /// </summary>
        /// <param name="source"><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="source"/>が null参照です。</exception>
        public virtual void Parse(ReqChangeScreen source)
        {
            if (null == source)
            {
                throw new ArgumentNullException("source");
            }
            m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                // int.Parse throws ArgumentNullException when No is missing and FormatException
                // when it is not a number. By that point BaseObject has already been replaced.
                m_ApplicationNo = int.Parse(source.ApplicationRegistration.No);
                m_ApplicationID = source.ApplicationRegistration.ID;
            }
            if (source.Screen != null)
            {
                // The parsed number is cast without a range check, so a code with no matching
                // PanelScreenType member is stored as it is. A null or non-numeric Type throws.
                m_PanelScreenType = (PanelScreenType)int.Parse(source.Screen.Type);
            }
        }

        public int ApplicationNo
        {
            get
            {
                return m_ApplicationNo;
            }
            set
            {
                m_ApplicationNo = value;
            }
        }

        public string ApplicationID
        {
            get
            {
                return m_ApplicationID;
            }
            set
            {
                m_ApplicationID = value;
            }
        }

        public ReqChangeScreen BaseObject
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

/*
 * Turns a user-authentication result into the outgoing authentication response message and adds a
 * multi-level step. When the result succeeds but is not yet complete, the message is cut down to
 * its authentication state. Unless a registration screen is requested, it also carries the ID of
 * the next screen to show. Parse reads that screen ID from an incoming message after the base
 * parse, and ToResAuthenticate writes it out after the base build, so NextScreenID carries the
 * value between the two.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using ReqAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate;
using ResAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate;
using Config = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Config;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class MultiLevelUserAuthenticateResponse:UserAuthenticateResponse
    {
        #region Constructors and Destructors

        public MultiLevelUserAuthenticateResponse()
        {
            // Starts empty, so an incomplete response built before any Parse or set sends an empty
            // screen ID rather than null.
            m_MessageName = "DevResExtAuthenticate"; //override Init;

            m_NextScreenID = String.Empty;
        }
        #endregion


        #region Other Methods

        /// <summary>
        /// サブクラスのインスタンスから、認証転送応答情報のインスタンスを取得します。
        /// </summary>
        /// <returns></returns>
        public override ResAuthenticate ToResAuthenticate()
        {
            ResAuthenticate response = base.ToResAuthenticate();

            if (this.Result)
            {
                // The base may leave the state out; it is then built here from Completion with the
                // registration-screen flag off, so the screen step below always has a state to
                // attach to.
                if (response.AuthenticationState == null)
                {
                    response.AuthenticationState = new IF.ResAuthenticateNS.AuthenticationState();
                    response.AuthenticationState.State = OAPConvert.ONOFF(this.Completion);
                    response.AuthenticationState.RegistrationScreen = OAPConvert.OFFON(false);
                }

                if (!this.Completion)
                {
                    // An incomplete step returns no user, track, message or function data, so only
                    // the authentication state reaches the device.
                    response.User = null;
                    response.Track = null;

                    response.Message = null;
                    // 機能固有情報を除外する
                    response.AnyParameterList = null;
                    response.AuthParameterList = null;
                    response.UserDataInfo = null;
                    response.UserInformation = null;

                    if (!ChangeUserRegistrationScreen && !ChangeBiometricRegistrationScreen)
                    {
                        response.AuthenticationState.Screen = new IF.ResAuthenticateNS.Screen();
                        response.AuthenticationState.Screen.ID = m_NextScreenID;
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// 認証転送応答電文の内容からインスタンスを生成して、内容を設定します。
        /// </summary>
        /// <param name="source"></param>
        public override void Parse(IF.ResAuthenticateNS.ResAuthenticate source)
        {
            base.Parse(source);

            if (source.AuthenticationState != null && source.AuthenticationState.Screen != null)
            {
                // Without a state or screen in the message, the previous screen ID is kept, which
                // is empty for a new instance.
                this.m_NextScreenID = source.AuthenticationState.Screen.ID;
            }
        }
        #endregion


        #region Properties

        private string m_NextScreenID;

        public string NextScreenID
        {
            get { return this.m_NextScreenID; }
            set { this.m_NextScreenID = value; }
        }

        #endregion
    }
}

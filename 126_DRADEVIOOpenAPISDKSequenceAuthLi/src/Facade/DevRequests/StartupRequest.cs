/*
 * Holds the user configuration query sent at startup. The constructor parses the incoming message
 * into device ID, node, user ID and name, and track ID and name, all read-only afterwards.
 * ToReqGetUserConfiguration builds a fresh message from those values, and BaseObject keeps the
 * parsed original.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// MFProからのユーザ情報問合せ要求情報を保持するクラスです。
    /// </summary>
    public class StartupRequest : AuthDevRequest
    {
        private string m_UserID;
        private string m_UserName;
        private string m_TrackID;
        private string m_TrackName;
        private ReqGetUserConfiguration m_BaseObject;

        /// <summary>
        /// MFProからのユーザ情報問合せ要求情報を構築します。
        /// </summary>
        /// <param name="request">MFProからのユーザ情報問合せ要求を表します。</param>
        public StartupRequest(ReqGetUserConfiguration request)
        {
            m_MessageName = "DevReqExtGetUserConfiguration";

            // Parse is virtual, so an override in a derived class runs here before that class's
            // own constructor body. A null request throws ArgumentNullException from Parse.
            Parse(request);
        }


        /// <summary>
        /// シーケンスメッセージであるReqGetUserConfigurationオブジェクトに変換して返します。
        /// </summary>
        /// <returns>MFProからのユーザ情報問合せ要求に対応するReqGetUserConfigurationオブジェクトを返します。</returns>
        public ReqGetUserConfiguration ToReqGetUserConfiguration()
        {
            // All four sections are always created, even when the fields are null. A request
            // parsed once from a message without User therefore comes back with a User whose ID
            // and Name are null.
            ReqGetUserConfiguration message = new ReqGetUserConfiguration();

            message.DeviceInformation = new DeviceInformation();
            message.DeviceInformation.DeviceID = this.MacAddress;

            message.ApplicationRegistration = new ApplicationRegistration();
            message.ApplicationRegistration.Node = this.MfpNode;

            message.User = new User();
            message.User.ID = m_UserID;
            message.User.Name = m_UserName;

            message.Track = new Track();
            message.Track.ID = m_TrackID;
            message.Track.Name = m_TrackName;

            return message;
        }

        /// <summary>
        /// MFProからのユーザ情報問合せ要求のデータを設定して、オブジェクトを初期化します。
        /// </summary>
        /// <param name="source">ReqGetUserConfigurationオブジェクトを表します。</param>
        public virtual void Parse(ReqGetUserConfiguration source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }

            // The original message is kept by reference for BaseObject.
            m_BaseObject = source;

            // Sections are optional, and a missing one leaves its values untouched. A second call
            // to Parse with only User given keeps the track values from the first call.
            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }

            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }

            // ID and Name are copied together, so a present User overwrites both, even with null.
            if (source.User != null)
            {
                this.m_UserID = source.User.ID;
                this.m_UserName = source.User.Name;
            }

            if (source.Track != null)
            {
                this.m_TrackID = source.Track.ID;
                this.m_TrackName = source.Track.Name;
            }
        }

        /// <summary>
        /// ユーザーの認証IDを表す文字列を取得します。
        /// </summary>
        public String UserID
        {
            get { return m_UserID; }
        }

        /// <summary>
        /// ユーザーの名前を表す文字列を取得します。
        /// </summary>
        public String UserName
        {
            get { return m_UserName; }
        }

        /// <summary>
        /// トラック情報を表す文字列を取得します。
        /// </summary>
        public String TrackID
        {
            get { return m_TrackID; }
        }

        /// <summary>
        /// トラック情報の名前を表す文字列を取得します。
        /// </summary>
        public String TrackName
        {
            get { return m_TrackName; }
        }

        /// <summary>
        /// ユーザ情報問合せ要求のシーケンスメッセージを取得します。
        /// </summary>
        public ReqGetUserConfiguration BaseObject
        {
            get { return m_BaseObject; }
        }
    }
}

/*
 * Maps a request for the cost-center reset screen between the interface-layer
 * ReqGetCostCenterResetScreen message and facade fields. The constructor fixes the message name
 * and calls Parse. Parse copies the node and device ID into the inherited m_MfpNode and
 * m_MacAddress, keeps the user ID, and stores the source as BaseObject.
 * ToReqGetCostCenterResetScreen rebuilds a fresh message from those fields. Both conversion
 * methods are virtual, so a subclass can extend the mapping.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// CostCenterResetScreen 要求のリクエスト情報
    /// </summary>
    public class CostCenterResetScreenRequest : AuthDevRequest
    {
        #region メンバー

        /// <summary>
        /// ユーザーID
        /// </summary>
        private string m_UserID;

        /// <summary>
        /// baseオブジェクト
        /// </summary>
        private ReqGetCostCenterResetScreen m_BaseObject;

        #endregion

        #region public メソッド

        /// <summary>
        /// CostCenterResetScreenRequest クラスのインスタンスを初期化
        /// </summary>
        /// <param name="request">ReqGetCostCenterResetScreen クラスのインスタンス</param>
        public CostCenterResetScreenRequest(ReqGetCostCenterResetScreen request)
        {
            //メッセージ名の指定
            m_MessageName = "DevReqExtGetCostCenterResetScreen";
            //IF層からFacade層へ変換
            this.Parse(request); // IO parameter
        }

        /// <summary>
        /// ReqGetCostCenterResetScreen クラスのインスタンスを生成
        /// </summary>
        /// <returns>ReqGetCostCenterResetScreen クラスのインスタンス</returns>
        public virtual ReqGetCostCenterResetScreen ToReqGetCostCenterResetScreen()
        {
            // A new message is built, so fields parsed into this object travel back out, but any
            // other data on BaseObject does not.
            ReqGetCostCenterResetScreen request = new ReqGetCostCenterResetScreen();
            request.DeviceInformation = new DeviceInformation();
            request.DeviceInformation.DeviceID = m_MacAddress;
            request.ApplicationRegistration = new ApplicationRegistration();
            request.ApplicationRegistration.Node = m_MfpNode;
            // Userの情報をセット
            request.User = new User();
            // Null if the parsed request had no User section; the User object itself is always
            // created here.
            request.User.ID = m_UserID;
            // Node and DeviceID are likewise null when the source lacked those sections.
            return request;
        }

        /// <summary>
        /// ReqGetCostCenterResetScreen クラスのインスタンスをマッピング
        /// </summary>
        /// <param name="source">ReqGetCostCenterResetScreen クラスのインスタンス</param>
        public virtual void Parse(ReqGetCostCenterResetScreen source)
        {
            // IO parameter
            if (source == null)
            {
                // Null is rejected before any field is changed.
                throw new ArgumentNullException("source");
            }
            // Kept by reference; BaseObject returns this same object.
            m_BaseObject = source;
            
            //ApplicationRegistration情報
            if (source.ApplicationRegistration != null)
            {
                // Node
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            //device情報
            if (source.DeviceInformation != null)
            {
                //MACアドレスを設定
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            // Userの情報を格納
            if (source.User != null)
            {
                // ユーザーID
                m_UserID = source.User.ID;
            }
        }

        #endregion

        #region Public プロパティ

        /// <summary>
        /// UserID プロパティ
        /// </summary>
        /// <value>string型の値</value>
        /// <returns>string型の値</returns>
        public string UserID
        {
            // Null when the request carried no User section.
            get { return this.m_UserID; }
        }

        /// <summary>
        /// baseObject
        /// </summary>
        public ReqGetCostCenterResetScreen BaseObject
        {
            // The object last passed to Parse, not a copy.
            get { return this.m_BaseObject; }
        }

        #endregion
    }
}

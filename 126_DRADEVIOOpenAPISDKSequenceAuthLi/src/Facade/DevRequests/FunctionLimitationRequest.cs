/*
 * Represents a device's request for a user's function limitation information, converting between
 * the IF ReqGetFunctionLimitation and the device ID, registration node and user ID. The
 * constructor sets the message name and parses the IF request at once, throwing if it is null; the
 * user ID read here is the one FunctionLimitationRequestEventArgs passes on to the response.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 機能制限情報取得要求
    /// </summary>
    public class FunctionLimitationRequest : AuthDevRequest
    {
        // メンバ変数
        private string m_UserID;        

        private IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation m_BaseObject;

        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// IFの機能制限情報取得要求を設定
        /// </summary>
        /// <param name="request">IFの機能制限情報取得要求</param>
        public FunctionLimitationRequest(IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation request)
        {
            m_MessageName = "DevReqExtGetFunctionLimitation";

            this.Parse(request);
        }

        /// <summary>
        /// IFの機能制限情報取得要求をSDKの機能制限情報取得要求に変換し設定
        /// </summary>
        /// <param name="source">IFの機能制限情報取得要求</param>
        public virtual void Parse(IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }

            // Keeps the IF request for BaseObject; each missing section leaves its field as it
            // was, so on the first parse a request without User has a null UserID.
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
                // Only the ID is read from the User block.
                this.m_UserID = source.User.ID;
            }
        }

        /// <summary>
        /// SDKの機能制限情報取得要求をIFの機能制限情報取得要求に変換
        /// </summary>
        /// <returns>IFの機能制限情報取得要求</returns>
        public IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqGetFunctionLimitation()
        {
            // The User block is always emitted, even with a null ID, along with the device and
            // registration blocks.
            IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation request = new IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();

            request.DeviceInformation = new IF.ReqGetFunctionLimitationNS.DeviceInformation();
            request.DeviceInformation.DeviceID = this.m_MacAddress;
            request.ApplicationRegistration = new IF.ReqGetFunctionLimitationNS.ApplicationRegistration();
            request.ApplicationRegistration.Node = this.m_MfpNode;
            request.User = new IF.ReqGetFunctionLimitationNS.User();
            // Reads through the UserID property, which returns m_UserID.
            request.User.ID = this.UserID;

            return request;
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
        /// IFの機能制限情報取得要求 を 取得
        /// </summary>
        public IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion
    }
}

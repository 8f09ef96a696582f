/*
 * Represents a device's connection check request, which carries only the device ID and the
 * registration node. The constructor sets the message name and parses the IF ReqConfirmConnect,
 * throwing if it is null; ToReqConfirmConnect rebuilds an IF request from the inherited
 * m_MacAddress and m_MfpNode.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 機器接続確認要求
    /// </summary>
    public class DeviceConnectConfirmRequest : AuthDevRequest
    {
        // メンバ変数
        private IF.ReqConfirmConnectNS.ReqConfirmConnect m_BaseObject;


        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// IFの機器接続確認要求を設定
        /// </summary>
        public DeviceConnectConfirmRequest(IF.ReqConfirmConnectNS.ReqConfirmConnect request)
        {
            m_MessageName = "DevReqExtConfirmConnect";

            // Parse is also public, so a caller can later reload the fields from another IF
            // request, and BaseObject then refers to that one.
            this.Parse(request);
        }

        /// <summary>
        /// SDKの機器接続確認要求をIFの機器接続確認要求に変換
        /// </summary>
        /// <returns>IFの機器接続確認要求</returns>
        public IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqConfirmConnect()
        {
            // Both blocks are always written, even when their values are null, and the stored
            // BaseObject is not reused.
            IF.ReqConfirmConnectNS.ReqConfirmConnect request = new IF.ReqConfirmConnectNS.ReqConfirmConnect();

            request.DeviceInformation = new IF.ReqConfirmConnectNS.DeviceInformation();
            request.DeviceInformation.DeviceID = this.m_MacAddress;
            request.ApplicationRegistration = new IF.ReqConfirmConnectNS.ApplicationRegistration();
            request.ApplicationRegistration.Node = this.m_MfpNode;

            return request;
        }

        /// <summary>
        /// SDKの機器接続確認要求を設定
        /// IFの機器接続確認要求をSDKの機器接続確認要求へ変換後に設定
        /// </summary>
        /// <param name="source">IFの機器接続確認要求</param>
        public virtual void Parse(IF.ReqConfirmConnectNS.ReqConfirmConnect source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }

            // Keeps the IF request for BaseObject; a missing ApplicationRegistration or
            // DeviceInformation leaves the node or device ID as it was.
            m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }
        }

        #region プロパティ
        /// <summary>
        /// IFの機器接続確認要求 を取得
        /// </summary>
        public IF.ReqConfirmConnectNS.ReqConfirmConnect BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion
    }
}

/*
 * Models the device's account-map request. The constructor parses a ReqGetAccountMap into a user
 * ID, a cost center ID and four per-job charge flags (copy, print, scan, fax), plus the device ID
 * and node kept in inherited fields. ToReqGetAccountMap rebuilds a fresh message from those
 * fields, while BaseObject keeps the original message as received. The flags are read-only outside
 * Parse, which subclasses may override.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapTypeNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ChargeSettingRequest　クラス
    /// チャージ関連設定要求
    /// </summary>
    public class ChargeSettingRequest : AuthDevRequest
    {
        /// <summary>
        /// ユーザーID
        /// </summary>
        private string m_UserID;
        /// <summary>
        /// コストセンターID
        /// </summary>
        private string m_CostCenterID;
        /// <summary>
        /// コピージョブ課金有効／無効
        /// </summary>
        private bool m_EnabledCopy;
        /// <summary>
        /// プリントジョブ課金有効／無効
        /// </summary>
        private bool m_EnabledPrint;
        /// <summary>
        /// スキャンジョブ課金有効／無効
        /// </summary>
        private bool m_EnabledScan;
        /// <summary>
        /// ファクスジョブ課金有効／無効
        /// </summary>
        private bool m_EnabledFax;
        /// <summary>
        /// ベースクラス
        /// </summary>
        private ReqGetAccountMap m_BaseObject;

        /// <summary>
        /// ChargeSettingRequest　クラス
        /// </summary>
        /// <param name="request"></param>
        public ChargeSettingRequest(ReqGetAccountMap request)
        {
            // The message name is fixed for this request type and is set before parsing starts.
            m_MessageName = "DevReqExtGetAccountMap";
            // Parse is virtual and runs inside the constructor, so an override in a subclass
            // executes before that subclass's constructor body and must not rely on its fields
            // being set.
            Parse(request);
        }

        /// <summary>
        /// 要求オブジェクトへの変換
        /// </summary>
        /// <returns></returns>
        public ReqGetAccountMap ToReqGetAccountMap()
        {
            // Builds a new message instead of returning BaseObject, so only the fields held here
            // survive. Anything else in the received message is dropped.
            ReqGetAccountMap result = new ReqGetAccountMap();

            // 機器語彙
            result.DeviceInformation = new DeviceInformation();
            // The device ID field carries m_MacAddress, the inherited value that Parse took from
            // DeviceInformation.DeviceID.
            result.DeviceInformation.DeviceID = m_MacAddress;

            // アプリケーション語彙
            result.ApplicationRegistration = new ApplicationRegistration();
            result.ApplicationRegistration.Node = m_MfpNode;

            // ユーザ語彙
            result.User = new User();
            result.User.ID = m_UserID;

            // コストセンター
            result.CostCenterID = m_CostCenterID;

            // アカウントマップ種別語彙
            result.AccountMapType = new AccountMapType();
            // Each bool is turned back into the message's flag form by OAPConvert.ONOFF, the
            // reverse of the conversion used in Parse.
            result.AccountMapType.CopyMapType  = OAPConvert.ONOFF(m_EnabledCopy);  // コピージョブ課金有効／無効 
            result.AccountMapType.PrintMapType = OAPConvert.ONOFF(m_EnabledPrint); // プリントジョブ課金有効／無効 
            result.AccountMapType.ScanMapType  = OAPConvert.ONOFF(m_EnabledScan);  // スキャンジョブ課金有効／無効 
            result.AccountMapType.FaxMapType   = OAPConvert.ONOFF(m_EnabledFax);   // ファクスジョブ課金有効／無効 

            return result;
        }

        /// <summary>
        /// 要求オブジェクトの解析
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(ReqGetAccountMap source)
        {
            // Only the argument itself is required; each nested section is optional.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // The original message is kept as received, including the parts not mapped to fields
            // here.
            m_BaseObject = source;

            // When a section is missing, its field keeps its current value. On a fresh object
            // m_UserID stays null, and the inherited fields keep whatever the base class set.
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.User != null)
            {
                m_UserID = source.User.ID;
            }
            // CostCenterID is copied without a check, so it may be null.
            m_CostCenterID = source.CostCenterID;

            // Without an AccountMapType, the four job flags keep their values, which are all false
            // on a fresh object.
            if (source.AccountMapType != null)
            {
                m_EnabledCopy  = OAPConvert.ONOFF(source.AccountMapType.CopyMapType);  // コピージョブ課金有効／無効 
                m_EnabledPrint = OAPConvert.ONOFF(source.AccountMapType.PrintMapType); // プリントジョブ課金有効／無効 
                m_EnabledScan  = OAPConvert.ONOFF(source.AccountMapType.ScanMapType);  // スキャンジョブ課金有効／無効 
                m_EnabledFax   = OAPConvert.ONOFF(source.AccountMapType.FaxMapType);   // ファクスジョブ課金有効／無効 
            }
        }

        /// <summary>
        /// ユーザーID
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
        }

        /// <summary>
        /// コストセンターID
        /// </summary>
        public string CostCenterID
        {
            get { return m_CostCenterID; }
        }
        
        /// <summary>
        /// コピージョブ課金有効／無効
        /// </summary>
        public bool EnabledCopy
        {
            get { return m_EnabledCopy; }
        }

        /// <summary>
        /// プリントジョブ課金有効／無効
        /// </summary>
        public bool EnabledPrint
        {
            get { return m_EnabledPrint; }
        }

        /// <summary>
        /// スキャンジョブ課金有効／無効
        /// </summary>
        public bool EnabledScan
        {
            get { return m_EnabledScan; }
        }

        /// <summary>
        /// ファクスジョブ課金有効／無効
        /// </summary>
        public bool EnabledFax
        {
            get { return m_EnabledFax; }
        }

        /// <summary>
        /// ベースクラス
        /// </summary>
        public ReqGetAccountMap BaseObject
        {
            // Holds the message passed to Parse, not the one ToReqGetAccountMap produces.
            get { return m_BaseObject; }
        }
    }
}

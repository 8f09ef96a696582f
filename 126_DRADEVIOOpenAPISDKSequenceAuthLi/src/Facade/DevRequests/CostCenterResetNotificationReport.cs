/*
 * Maps the cost-center reset result report between the interface-layer
 * RptNotifyCostCenterResettingResult message and facade fields. The constructor fixes the message
 * name and calls Parse. Parse copies the node and device ID into the inherited m_MfpNode and
 * m_MacAddress, and keeps the user ID, cost center ID and the on/off reset flag in its own fields.
 * It also holds on to the source object as BaseObject. ToRptNotifyCostCenterResettingResult goes
 * the other way, building a new message from those fields. Properties are read-only, so the values
 * can only change through another Parse call.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// CostCenterResetNotification レポートの情報
    /// </summary>
    public class CostCenterResetNotificationReport : AuthDevReport
    {
        #region メンバー

        /// <summary>
        /// ユーザーID
        /// </summary>
        private string m_UserID;

        /// <summary>
        /// CostCenterID
        /// </summary>
        private string m_CostCenterID;

        /// <summary>
        /// CostCenterResetNotification
        /// </summary>
        private bool m_CostCenterResetNotification;

        /// <summary>
        /// baseオブジェクト
        /// </summary>
        private RptNotifyCostCenterResettingResult m_BaseObject;

        #endregion

        #region public メソッド

        /// <summary>
        /// CostCenterResetNotificationReport クラスのインスタンスを初期化
        /// </summary>
        /// <param name="report">RptNotifyCostCenterResettingResult クラスのインスタンス</param>
        public CostCenterResetNotificationReport(RptNotifyCostCenterResettingResult report)
        {
            //メッセージ名の指定
            m_MessageName = "DevRptExtNotifyCostCenterResettingResult";
            //IF層からFacade層へ変換
            this.Parse(report); // IO parameter
        }

        /// <summary>
        /// RptNotifyCostCenterResettingResult クラスのインスタンスを生成
        /// </summary>
        /// <returns>RptNotifyCostCenterResettingResult クラスのインスタンス</returns>
        public RptNotifyCostCenterResettingResult ToRptNotifyCostCenterResettingResult()
        {
            // Builds a new message from the fields rather than returning BaseObject, so sections
            // missing in the parsed source are still created, holding null IDs.
            RptNotifyCostCenterResettingResult report = new RptNotifyCostCenterResettingResult();
            report.DeviceInformation = new DeviceInformation();
            report.DeviceInformation.DeviceID = m_MacAddress;
            report.ApplicationRegistration = new ApplicationRegistration();
            report.ApplicationRegistration.Node = m_MfpNode;
            // Userの情報をセット
            report.User = new User();
            // If the parsed source had no User, the ID written here is null but a User object is
            // still present.
            report.User.ID = m_UserID;
            //CostCenterIDをセット
            report.CostCenterID = m_CostCenterID;
            // CostCenterResetNotificationをセット
            report.NotifyResetResult = OAPConvert.ONOFF(m_CostCenterResetNotification);
            return report;
        }

        /// <summary>
        /// RptNotifyCostCenterResettingResult クラスのインスタンスをマッピング
        /// </summary>
        /// <param name="source">RptNotifyCostCenterResettingResult クラスのインスタンス</param>
        public void Parse(RptNotifyCostCenterResettingResult source)
        {
            // IO parameter
            if (source == null)
            {
                // A null source is rejected before any field is touched, so a failed Parse leaves
                // the earlier state as it was.
                throw new ArgumentNullException("source");
            }
            // Stores the same reference, not a copy, so later edits to the source object show up
            // through BaseObject.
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
            // CostCenterIDを取得
            if (!string.IsNullOrEmpty(source.CostCenterID))
            {
                // A null or empty CostCenterID leaves the field as it was: null on the first
                // parse, or the earlier value if Parse is called again.
                m_CostCenterID = source.CostCenterID;
            }
            //CostCenterResetNotificationを取得
            if (source.NotifyResetResult != null)
            {
                // With no NotifyResetResult the flag keeps its previous value, which is false
                // right after construction.
                m_CostCenterResetNotification = OAPConvert.ONOFF(source.NotifyResetResult);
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
            // Null when the source had no User section.
            get { return this.m_UserID; }
        }

        /// <summary>
        /// CostCenterID プロパティ
        /// </summary>
        /// <value>string型の値</value>
        /// <returns>string型の値</returns>
        public string CostCenterID
        {
            // Never set to an empty string by Parse; empty input leaves it null or unchanged.
            get { return this.m_CostCenterID; }
        }

        /// <summary>
        /// CostCenterResetNotification プロパティ
        /// </summary>
        /// <value>bool型の値</value>
        /// <returns>bool型の値</returns>
        public bool CostCenterResetNotification
        {
            // False unless the report carried an on/off value that converts to true.
            get { return this.m_CostCenterResetNotification; }
        }

        //base object
        public RptNotifyCostCenterResettingResult BaseObject
        {
            // The exact object last passed to Parse.
            get { return this.m_BaseObject; }
        }

        #endregion

    }

}

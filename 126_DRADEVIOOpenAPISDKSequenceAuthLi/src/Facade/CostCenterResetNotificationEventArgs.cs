/*
 * Carries a cost-center reset result report to event handlers. The constructor passes the IP
 * address, MAC address, function version and application settings to the AuthDevReportEventArgs
 * base. It also wraps the interface-layer RptNotifyCostCenterResettingResult in a
 * CostCenterResetNotificationReport. The only public entry to that converted data is the read-only
 * Report property, and there is no response object because the message is a one-way report.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

using ExThreadPoolNS = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ExThreadPool;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// CostCenterResetNotificationイベント実行の情報
    /// </summary>
    public class CostCenterResetNotificationEventArgs : AuthDevReportEventArgs
    {
        #region メンバ

        /// <summary>
        /// CostCenterResetNotificationReport クラスのインスタンス
        /// </summary>
        private CostCenterResetNotificationReport m_Report;

        #endregion

        #region Public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="functionVersion">ファンクションバージョン</param>
        /// <param name="report">RptNotifyCostCenterResettingResult クラスのインスタンス</param>
        public CostCenterResetNotificationEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, RptNotifyCostCenterResettingResult report, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Building the wrapper runs its Parse step at once, so a null report throws
            // ArgumentNullException here and no event args object is created; the base constructor
            // has already run by then.
            this.m_Report = new CostCenterResetNotificationReport(report);
        }

        #endregion

        #region Public プロパティ

        /// <summary>
        /// Report プロパティ
        /// </summary>
        /// <value>CostCenterResetNotificationReport クラスのインスタンス</value>
        /// <returns>CostCenterResetNotificationReport クラスのインスタンス</returns>
        public CostCenterResetNotificationReport Report
        {
            // Getter only, so handlers always see the one report built in the constructor.
            get { return this.m_Report; }
        }

        #endregion
    }

}

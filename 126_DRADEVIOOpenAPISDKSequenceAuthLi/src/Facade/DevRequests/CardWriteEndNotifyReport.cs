/*
 * Represents a card-write-end report, which adds no data to the authentication-status report. The
 * base constructor sets the shared message name, and this constructor then parses the report, so a
 * null report throws ArgumentNullException. Both methods hide the base versions with new and
 * simply delegate to them.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// CardWriteEndNotifyReportクラス
    /// </summary>
    public class CardWriteEndNotifyReport : AuthenticationStatusNotifyReport
    {
        #region Constructor
        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        /// <param name="report">認証デバイスイベント通知情報</param>
        public CardWriteEndNotifyReport(RptAuthenticationStatus report)   
            : base(report)
        {
            // Must run here, because the base constructor never copies anything out of the report.
            Parse(report);
        }

        #endregion

        #region Method for RptAuthenticationStatus

        /// <summary>
        /// RptAuthenticationStatusに変換する。
        /// </summary>
        /// <returns>RptAuthenticationStatus</returns>
        public new RptAuthenticationStatus ToRptAuthenticationStatus()
        {  
            RptAuthenticationStatus report = base.ToRptAuthenticationStatus();

            return report;
        }

        /// <summary>
        /// RptAuthenticationStatusオブジェクトのパースを行う。
        /// </summary>
        /// <param name="source">パースを行うRptAuthenticationStatusオブジェクト</param>
        public new void Parse(RptAuthenticationStatus source)
        {
            base.Parse(source);
        } 
        #endregion
    }
}

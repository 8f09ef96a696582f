/*
 * Represents a card-write-start report with the same fields as the authentication-status report it
 * extends. Construction sets the shared message name in the base, then parses, so a null report
 * throws ArgumentNullException. The hiding methods only forward to the base conversion and parse.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// CardWriteStartNotifyReportクラス
    /// </summary>
    public class CardWriteStartNotifyReport : AuthenticationStatusNotifyReport
    {
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CardWriteStartNotifyReport(RptAuthenticationStatus report)
            : base(report)
        {
            // The base constructor leaves every field at its default, so this call is what fills
            // the report.
            Parse(report);
        }
 
        #endregion

        #region Method for RptAuthenticationStatus
        /// <summary>
        /// RptAuthenticationStatusに変換する。
        /// </summary>
        /// <returns>RptAuthenticationStatus</returns>
        public new RptAuthenticationStatus  ToRptAuthenticationStatus()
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

/*
 * Maps the wire RptAuthenticationStatus to facade fields and back: card type, status, file name,
 * node and MAC address. The constructor only sets the message name and never reads the report. The
 * subclasses call Parse afterwards, so a bare instance holds default enum values and null strings.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// AuthenticationStatusNotifyReportクラス
    /// </summary>
    public class AuthenticationStatusNotifyReport : AuthDevReport
    {
        #region ローカル変数の宣言
        private AuthenticationDeviceCardType m_CardType;
        /// <summary>
        /// The status has no public getter; it is read back only when ToRptAuthenticationStatus
        /// rebuilds the wire object.
        /// </summary>
        private AuthenticationStatusType m_AuthenticationStatus;
        private string m_FileName;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="report">認証デバイスイベント通知情報</param>
        public AuthenticationStatusNotifyReport(RptAuthenticationStatus report)
        {
            // Message名の設定
            m_MessageName = "DevRptExtAuthenticationStatus";
        } 
        #endregion

        #region Method for RptAuthenticationStatus
        /// <summary>
        /// RptAuthenticationStatusに変換する。
        /// </summary>
        /// <returns>RptAuthenticationStatus</returns>
        public RptAuthenticationStatus ToRptAuthenticationStatus()
        {
            // Builds a new wire object on each call. DeviceInformation and ApplicationRegistration
            // are always created, even when the address or node is null.
            RptAuthenticationStatus report = new RptAuthenticationStatus();
            report.DeviceInformation = new DeviceInformation();
            report.DeviceInformation.DeviceID = m_MacAddress;

            report.ApplicationRegistration = new ApplicationRegistration();
            report.ApplicationRegistration.Node = m_MfpNode;

            // Enums are written as their numeric text, so a card type whose value is 3 becomes
            // "3".
            report.NotifyTypeResult = ((int)m_AuthenticationStatus).ToString();
            report.CardType = ((int)m_CardType).ToString();
            report.FileName = m_FileName;
            report.theSignedForm = ContentIDCreater.CreateContentID("ipAddress");

            return report;
        }

        /// <summary>
        /// RptAuthenticationStatusオブジェクトのパースを行う。
        /// </summary>
        /// <param name="source">パースを行うRptAuthenticationStatusオブジェクト</param>
        public void Parse(RptAuthenticationStatus source)
        {
            // 必須チェック
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // A missing parent element leaves the node or address as it was, while FileName is
            // always overwritten, null included.
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            m_FileName = source.FileName;

            if (source.CardType != null)
            {
                // Any integer text is cast without checking that the enum defines it, and
                // non-numeric text throws FormatException.
                m_CardType = (AuthenticationDeviceCardType)int.Parse(source.CardType);
            }
            if (source.NotifyTypeResult != null)
            {
                m_AuthenticationStatus = (AuthenticationStatusType)int.Parse(source.NotifyTypeResult);
            }
        } 
        #endregion

        /// <summary>
        /// 認証デバイスカード種別プロパティの取得
        /// </summary>
        /// <returns>認証デバイスカード種別</returns>
        public AuthenticationDeviceCardType CardType
        {
            get { return m_CardType; }
        }

        /// <summary>
        /// ファイル名プロパティの取得
        /// </summary>
        /// <returns>ファイル名</returns>
        public string FileName
        {
            get { return m_FileName; }
        }
    }

}

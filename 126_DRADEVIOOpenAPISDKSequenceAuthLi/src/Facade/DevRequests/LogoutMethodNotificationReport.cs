/*
 * Wraps a logout-method report message in a facade object. The constructor sets the message name
 * and hands the raw message to Parse, which copies the node, device ID, user ID, user name and
 * logout method into fields. Where a sub-element is null, Parse leaves the matching fields as they
 * were. ToRptLogoutNotification goes the other way and builds a new message from those fields,
 * writing the method as its integer code. The inherited m_MacAddress and m_MfpNode fields carry
 * the device ID and the node between the two directions.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Log;

using IFRptLogoutNotificationNS = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 任意ログアウト通知本体形式通知報告クラス
    /// </summary>
    public class LogoutMethodNotificationReport
        : AuthDevReport
    {
        #region メンバ変数

        // ユーザーID
        private string m_UserID;
        // ユーザー名
        private string m_UserName;
        // LogoutType
        private LogoutType m_LogoutType;
        // 基底オブジェクト
        private IFRptLogoutNotificationNS.RptLogoutNotification m_BaseObject;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="report">ログアウト通知本体形式通知</param>
        /// <exception cref="System.ArgumentNullException">report に null が指定されています。</exception>
        public LogoutMethodNotificationReport(IFRptLogoutNotificationNS.RptLogoutNotification report)
        {
            // A null report makes Parse throw ArgumentNullException with the parameter name
            // "source", not "report".
            this.m_MessageName = "DevRptExtLogoutNotification";
            Parse(report);
        }

        #region メソッド

        /// <summary>
        /// IF.RptLogoutNotificationのインスタンスを生成して返却
        /// </summary>
        /// <returns>生成したIF.RptLogoutNotificationインスタンス</returns>
        public IFRptLogoutNotificationNS.RptLogoutNotification ToRptLogoutNotification()
        {
            IFRptLogoutNotificationNS.RptLogoutNotification ret = new IFRptLogoutNotificationNS.RptLogoutNotification();
            ret.DeviceInformation = new IFRptLogoutNotificationNS.DeviceInformation();
            ret.DeviceInformation.DeviceID = this.m_MacAddress;
            ret.ApplicationRegistration = new IFRptLogoutNotificationNS.ApplicationRegistration();
            ret.ApplicationRegistration.Node = this.m_MfpNode;
            ret.User = new IFRptLogoutNotificationNS.User();
            ret.User.ID = this.m_UserID;
            ret.User.Name = this.m_UserName;
            // The enum is written as its underlying integer in text, which is the same form Parse
            // reads back. For example, a member whose value is 2 is written as "2".
            ret.LogoutMethod = ((int)this.m_LogoutType).ToString();
            return ret;
        }

        /// <summary>
        /// 解析処理
        /// </summary>
        /// <param name="source">XMLをもとに生成したオブジェクト</param>
        /// <exception cref="System.ArgumentNullException">source に null が指定されています。</exception>
        public void Parse(IFRptLogoutNotificationNS.RptLogoutNotification source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Only the reference is stored. BaseObject therefore returns the caller's message,
            // including any elements this class does not copy into fields.
            this.m_BaseObject = source;

            // MFPノード名
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode   = source.ApplicationRegistration.Node;
            }

            // デバイス情報
            if (source.DeviceInformation != null)
            {
                m_MacAddress    = source.DeviceInformation.DeviceID;
            }

            // ユーザー情報
            if (source.User != null)
            {
                m_UserID = source.User.ID;
                m_UserName = source.User.Name;
            }

            // LogoutType
            if (source.LogoutMethod != null)
            {

                // A null LogoutMethod skips this block and keeps the field's current value, which
                // is the enum default on a fresh object. Text such as "abc" fails TryParse and is
                // mapped to Undefined. A number that matches no declared LogoutType member is also
                // mapped to Undefined. After a non-null method, the field therefore holds a
                // declared member.
                int value = 0;
                if (int.TryParse(source.LogoutMethod, out value))
                {
                    if (!Enum.IsDefined(typeof(LogoutType),value))
                    {
                        this.m_LogoutType = LogoutType.Undefined;
                    }
                    else
                    {
                        this.m_LogoutType = (LogoutType)value;
                    }
                }
                else
                {
                    this.m_LogoutType = LogoutType.Undefined;
                }
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// ユーザーIDの取得
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
        }

        /// <summary>
        /// ユーザー名の取得
        /// </summary>
        public string UserName
        {
            get { return m_UserName; }
        }

        /// <summary>
        /// LogoutTypeの取得
        /// </summary>
        public  LogoutType LogoutType
        {
            get { return m_LogoutType; }
        }

        /// <summary>
        /// 基底オブジェクトの取得
        /// </summary>
        public IFRptLogoutNotificationNS.RptLogoutNotification BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion

       
    }
}

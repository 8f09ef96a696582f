/*
 * Builds the reply to the startup user configuration query. The handler sets the result and fills
 * the default application and MyPanel objects, and ToResGetUserConfiguration packs them into a
 * message. Those two objects are created in the constructor and filled in place by Parse, while
 * the setters may swap or clear them. BaseObject holds the last parsed message or whatever a
 * caller assigns.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// MFProへのユーザ情報問合せ応答情報を保持するクラスです。
    /// </summary>
    public class StartupResponse : AuthDevResponse
    {
        private MyPanelInfo m_MyPanel;
        private DefaultApplicationInfo m_DefaultApplication;
        private ResGetUserConfiguration m_BaseObject;

        /// <summary>
        /// MFProへのユーザ情報問合せ応答情報を初期化します。
        /// </summary>
        public StartupResponse()
        {
            m_MessageName = "DevResExtGetUserConfiguration";

            // Created up front because Parse fills these instances in place rather than assigning
            // new ones.
            m_DefaultApplication = new DefaultApplicationInfo();
            m_MyPanel = new MyPanelInfo();
        }


        /// <summary>
        /// シーケンスメッセージであるResGetUserConfigurationオブジェクトに変換して返します。
        /// </summary>
        /// <returns>MFProへのユーザ情報問合せ応答に対応するResGetUserConfigurationオブジェクトを返します。</returns>
        public ResGetUserConfiguration ToResGetUserConfiguration()
        {
            ResGetUserConfiguration message = new ResGetUserConfiguration();

            message.Result = ToResult();
            // On a failed result only Result is sent; the default application and MyPanel data are
            // left unassigned.
            if (this.Result == true)
            {
                // A property set to null is skipped, leaving that part of the message unassigned.
                if (m_DefaultApplication != null)
                {
                    message.DefaultApplicationInfo = m_DefaultApplication.ToDefaultApplication();
                }
                if (m_MyPanel != null)
                {
                    message.MyPanelInfo = m_MyPanel.ToMyPanelInfo();
                }
            }

            return message;
        }

        /// <summary>
        /// ユーザ情報問合せ応答のデータを設定して、オブジェクトを初期化します。
        /// </summary>
        /// <param name="source">MFProへのユーザ情報問合せ応答のResGetUserConfigurationを表します。</param>
        public virtual void Parse(ResGetUserConfiguration source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }

            m_BaseObject = source;

            // The result is parsed only when present; otherwise the inherited result state stays
            // as it was.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }

            // Parse is called on the existing objects, not on new ones, so a reference taken
            // earlier through DefaultApplication or MyPanel is the one parsed into.
            if (source.DefaultApplicationInfo != null)
            {
                m_DefaultApplication.Parse(source.DefaultApplicationInfo);
            }

            if (source.MyPanelInfo != null)
            {
                m_MyPanel.Parse(source.MyPanelInfo);
            }
        }

        /// <summary>
        ///大画面カスタマイズ用アプリケーションではない アプリケーションのユーザ状態が保存されたMyPanel情報を取得および設定します。
        /// </summary>
        /// <value>MyPanel情報を表すMyPanelInfoオブジェクト</value>
        public MyPanelInfo MyPanel
        {
            get { return m_MyPanel; }
            set { m_MyPanel = value; }
        }


        /// <summary>
        /// プロジェクトに設定されたデフォルトサービスの情報を取得および設定します。
        /// </summary>
        /// <value>プロジェクトに設定されたデフォルトサービスの情報を表すDefaultApplicationInfoオブジェクト</value>
        public DefaultApplicationInfo DefaultApplication
        {
            get { return m_DefaultApplication; }
            set { m_DefaultApplication = value; }
        }

        /// <summary>
        /// ユーザ情報問合せ応答のシーケンスメッセージを取得および設定します。
        /// </summary>
        /// <value>ユーザ情報問合せ応答のResGetUserConfigurationオブジェクト</value>
        public ResGetUserConfiguration BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

    }
}

/*
 * Carries a request to change a user's my-panel settings. The constructor sets a default language
 * and an empty MyPanelInfo before calling Parse, because Parse writes into that object rather than
 * replacing it. Parse copies the node, device ID, user, panel contents and language from the raw
 * message. ToReqSetMyPanelInfo turns the same fields back into a new message, building the panel
 * with MyPanelInfo.ToMyPanelInfo and writing the language as its integer code.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// マイパネル変更要求クラス
    /// </summary>
    public class MyPanelChangeRequest
        : AuthDevRequest
    {
        #region メンバ変数

        // ユーザーID
        private string m_UserID;
        // ユーザー名
        private string m_UserName;
        // 言語
        private PanelLanguage m_Language;
        // マイパネル情報
        private MyPanelInfo m_MyPanel;

        // 基底オブジェクト
        private ReqSetMyPanelInfo m_BaseObject;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="request">マイパネル変更</param>
        /// <exception cref="System.ArgumentNullException">request に null が指定されています。</exception>
        public MyPanelChangeRequest(ReqSetMyPanelInfo request)
        {
            this.m_MessageName = "DevReqExtSetMyPanelInfo";
            // JP is the default language before parsing. It is then overwritten when Parse
            // reads a numeric Langcode.
            this.m_Language = PanelLanguage.JP;
            // This object must exist before Parse runs, because Parse calls m_MyPanel.Parse
            // without a null check. If the source has no MyPanelInfo, this empty object is what
            // MyPanel returns and what ToReqSetMyPanelInfo serializes.
            this.m_MyPanel = new MyPanelInfo();
            Parse(request);
        }

        #region メソッド

        /// <summary>
        /// IF.ReqSetMyPanelInfoのインスタンスを生成して返却
        /// </summary>
        /// <returns>生成したIF.ReqSetMyPanelInfoインスタンス</returns>
        public ReqSetMyPanelInfo ToReqSetMyPanelInfo()
        {
            ReqSetMyPanelInfo ret = new ReqSetMyPanelInfo();
            ret.DeviceInformation = new DeviceInformation();
            ret.DeviceInformation.DeviceID = this.m_MacAddress;
            ret.ApplicationRegistration = new ApplicationRegistration();
            ret.ApplicationRegistration.Node = this.m_MfpNode;
            ret.User = new User();
            ret.User.ID = this.m_UserID;
            ret.User.Name = this.m_UserName;
            ret.MyPanelInfo = this.m_MyPanel.ToMyPanelInfo();
            // The enum's integer is written as text, the form Parse reads back through
            // int.TryParse.
            ret.Langcode = ((int)this.m_Language).ToString();
            return ret;
        }

        public virtual void Parse(ReqSetMyPanelInfo source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Only the reference is kept. BaseObject returns the caller's message, including any
            // parts not copied into fields.
            this.m_BaseObject = source;

            // MFPノード名
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }

            // デバイス情報
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }

            // ユーザー情報
            if (source.User != null)
            {
                m_UserID = source.User.ID;
                m_UserName = source.User.Name;
            }

            // マイパネル情報
            if (source.MyPanelInfo != null)
            {
                // The panel is parsed into the existing object, so the MyPanel property keeps
                // returning the same instance.
                m_MyPanel.Parse(source.MyPanelInfo);
            }

            // 言語
            int langcode;
            // A null or non-numeric Langcode makes TryParse return false, and the current language
            // is kept. Any integer that parses is cast directly with no check against the declared
            // members. For example, "1" becomes (PanelLanguage)1.
            if (int.TryParse(source.Langcode, out langcode))
            {
                this.m_Language = (PanelLanguage)langcode;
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
        /// 言語の取得
        /// </summary>
        public PanelLanguage Language
        {
            get { return m_Language; }
        }

        /// <summary>
        /// マイパネル情報の取得
        /// </summary>
        public MyPanelInfo MyPanel
        {
            get { return m_MyPanel; }
        }

        /// <summary>
        /// 基底オブジェクトの取得
        /// </summary>
        public ReqSetMyPanelInfo BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion
    }
}

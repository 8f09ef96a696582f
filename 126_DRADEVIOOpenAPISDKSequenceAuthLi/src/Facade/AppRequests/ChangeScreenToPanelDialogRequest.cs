/*
 * Requests a panel dialog screen. It adds the dialog's screen ID and an optional message info
 * block to the base change-screen message, and Parse reads both back.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    public class ChangeScreenToPanelDialogRequest : ChangePanelScreenRequest
    {
        /// <summary>
        /// Can only be written, through ScreenID. It stays empty until set.
        /// </summary>
        private string m_ScreenID;

        public ChangeScreenToPanelDialogRequest()
            : base(PanelScreenType.PanelDialog)
        {
            m_ScreenID = string.Empty;
        }

        /// <summary>
        /// リクエスト値を<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/>クラスのインスタンスに格納して返します。
        /// </summary>
        /// <returns><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/></returns>
        public override ReqChangeScreen ToReqChangeScreen()
        {
            ReqChangeScreen req = base.ToReqChangeScreen();
            req.Screen.ID = m_ScreenID;
            req.OptionalMessageInfo = new OptionalMessageInfo();
            // Type is the fixed code "2", and the ID repeats ApplicationID. The application ID
            // therefore appears both here and in ApplicationRegistration.
            req.OptionalMessageInfo.Type = "2";
            req.OptionalMessageInfo.ID = this.ApplicationID;
            return req;
        }

        /// <summary>
        /// 指定された<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/>クラスのインスタンスから、リクエスト値を取得して解析します。
        /// </summary>
        /// <param name="source"><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="source"/>が null参照です。</exception>
        public override void Parse(ReqChangeScreen source)
        {
            // The base call throws on a null source before the lines below use it, and it reads
            // the registration first.
            base.Parse(source);
            if (source.Screen != null)
            {
                m_ScreenID = source.Screen.ID;
            }
            if (source.OptionalMessageInfo != null)
            {
                // When present, this ID replaces the ApplicationID just read from
                // ApplicationRegistration.
                this.ApplicationID = source.OptionalMessageInfo.ID;
            }
        }

        public string ScreenID
        {
            set
            {
                m_ScreenID = value;
            }
        }
    }
}

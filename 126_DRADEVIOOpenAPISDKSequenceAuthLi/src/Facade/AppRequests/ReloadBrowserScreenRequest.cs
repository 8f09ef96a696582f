/*
 * Asks the panel to reload the browser window screen with a URL. It presets the browser
 * authentication application type and adds the URL to the base change-screen message.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    public class ReloadBrowserScreenRequest : ChangePanelScreenRequest
    {
        /// <summary>
        /// Null until set. ToReqChangeScreen dereferences it, so building the message before
        /// setting Url throws NullReferenceException.
        /// </summary>
        private Uri m_Url;

        public ReloadBrowserScreenRequest()
            : base(PanelScreenType.BrowserWindow)
        {
            m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.AuthBrowserApl;
        }

        /// <summary>
        /// リクエスト値を<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/>クラスのインスタンスに格納して返します。
        /// </summary>
        /// <returns><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/></returns>
        public override ReqChangeScreen ToReqChangeScreen()
        {
            ReqChangeScreen req = base.ToReqChangeScreen();
            // OriginalString sends the exact text the Uri was created from, without the
            // normalization that ToString or AbsoluteUri apply.
            req.URL = m_Url.OriginalString;
            return req;
        }

        /// <summary>
        /// 指定された<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/>クラスのインスタンスから、リクエスト値を取得して解析します。
        /// </summary>
        /// <param name="source"><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen"/></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="source"/>が null参照です。</exception>
        public override void Parse(ReqChangeScreen source)
        {
            base.Parse(source);
            // This runs after the base parse, so the application and screen fields are already
            // updated if it throws. The Uri constructor throws ArgumentNullException for a null
            // URL and UriFormatException for text that is not an absolute URI.
            m_Url = new Uri(source.URL);
        }

        public Uri Url
        {
            get
            {
                return m_Url;
            }
            set
            {
                m_Url = value;
            }
        }
    }
}

/*
 * Builds the reply to a screen fetch request. The handler sets the result and fills the
 * UserRegistrationScreen, and ToResGetScreen converts it with PanelConvert into the outgoing
 * message. Parse runs the other way: it turns a received screen back into a UserRegistrationScreen
 * and keeps the message in BaseObject.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// MFプロ機能画面取得要求に対するデータを保持するクラスです。
    /// </summary>
    public class UserRegistrationScreenResponse : AuthDevResponse
    {
        #region fields

        private UserRegistrationScreen m_UserRegistrationScreen;
        private ResGetScreen m_BaseObject;

        #endregion fields

        #region constructers

        /// <summary>
        /// 機能画面取得応答を構築します。
        /// </summary>
        public UserRegistrationScreenResponse()
        {
            m_MessageName = "DevResExtGetScreen";
            // An empty screen is ready for the handler to fill; setting the property to null makes
            // ToResGetScreen send no screen.
            m_UserRegistrationScreen = new UserRegistrationScreen();
        }

        #endregion constructers

        #region to sequence message

        /// <summary>
        /// MFプロへの機能画面取得応答をシーケンスメッセージに変換して返します。
        /// </summary>
        /// <returns>MFプロへの機能画面取得応答に対応するシーケンスメッセージ</returns>
        /// <remarks>
        /// <para>機能画面の情報が存在しない場合は、機能画面情報をnullにして返します。</para>
        /// </remarks>
        public ResGetScreen ToResGetScreen()
        {
            ResGetScreen message = new ResGetScreen();

            message.Result = ToResult();
            // The screen is attached only when the result is true and a screen is set; otherwise
            // message.Screen is not assigned.
            if (this.Result == true && m_UserRegistrationScreen != null)
            {
                message.Screen = PanelConvert.ToScreen(m_UserRegistrationScreen);
            }

            return message;
        }

        /// <summary>
        /// 機能画面取得応答をシーケンスメッセージから設定します。
        /// この処理はSDK内部用のメソッドで通常利用するものではありません。
        /// </summary>
        /// <param name="source">解析元となるシーケンスメッセージ</param>
        public virtual void Parse(ResGetScreen source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }

            m_BaseObject = source;

            // Result parsing is skipped when absent, which keeps the inherited result state.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }

            // Without a Screen in the message, the current screen object is kept.
            if (source.Screen != null)
            {
                // The converter returns a general panel screen; the cast throws
                // InvalidCastException if it is not a UserRegistrationScreen.
                m_UserRegistrationScreen = (UserRegistrationScreen)PanelConvert.ToPanelScreen(source.Screen);
            }
        }

        #endregion to sequence message

        #region properties

        /// <summary>
        /// パネル仕様の画面情報を取得または設定します。
        /// </summary>
        public UserRegistrationScreen UserRegistrationScreen
        {
            get { return m_UserRegistrationScreen; }
            set { m_UserRegistrationScreen = value; }
        }

        /// <summary>
        /// 機能画面取得応答の情報を取得または設定します。
        /// </summary>
        public ResGetScreen BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

        #endregion properties

    }
}

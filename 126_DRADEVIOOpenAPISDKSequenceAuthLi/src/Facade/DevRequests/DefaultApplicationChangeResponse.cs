/*
 * Represents the response to a default-application setting request, carrying the result and a
 * message text between the SDK and the IF ResSetDefaultApplication. Handlers set ReceiveMessage
 * and the inherited result; ToResSetDefaultApplication then builds the IF response, and Parse
 * reads one back.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// デフォルトアプリケーション設定レスポンス を 取得
    /// </summary>
    public class DefaultApplicationChangeResponse : AuthDevResponse
    {
        // メンバ変数
        private string m_ReceiveMessage;

        private IF.ResSetDefaultApplicationNS.ResSetDefaultApplication m_BaseObject;


        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DefaultApplicationChangeResponse()
        {
            this.m_MessageName = "DevResExtSetDefaultApplication";
            // Starts as an empty string, so a successful response sends an empty message rather
            // than null unless a caller sets another value.
            this.m_ReceiveMessage = string.Empty;
        }

        /// <summary>
        /// SDKのデフォルトアプリケーション設定レスポンスをIFのデフォルトアプリケーション設定レスポンスに変換
        /// </summary>
        /// <returns>IFのデフォルトアプリケーション設定レスポンス</returns>
        public IF.ResSetDefaultApplicationNS.ResSetDefaultApplication ToResSetDefaultApplication()
        {
            IF.ResSetDefaultApplicationNS.ResSetDefaultApplication response = new IF.ResSetDefaultApplicationNS.ResSetDefaultApplication();

            response.Result = this.ToResult();
            // The message block is added only when the result is success.
            if (Result)
            {
                response.Message = new IF.Common.MessageNS.Message();
                response.Message.Value = m_ReceiveMessage;
            }

            return response;
        }

        /// <summary>
        /// IFのデフォルトアプリケーション設定レスポンスをSDKのデフォルトアプリケーション設定レスポンスに変換し設定
        /// </summary>
        /// <param name="source">IFのデフォルトアプリケーション設定レスポンス</param>
        public virtual void Parse(IF.ResSetDefaultApplicationNS.ResSetDefaultApplication source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }

            this.m_BaseObject = source;
            // The result block goes to the base class only when present; otherwise the inherited
            // result is left untouched.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
            // A missing Message section keeps the current text, while a present one with a null
            // value sets the text to null.
            if (source.Message != null)
            {
                m_ReceiveMessage = source.Message.Value;
            }
        }

        #region プロパティ
        /// <summary>
        /// 入力された文字列 を 取得/設定
        /// </summary>
        public string ReceiveMessage
        {
            get { return m_ReceiveMessage; }
            set { m_ReceiveMessage = value; }
        }

        /// <summary>
        /// IFのデフォルトアプリケーション設定レスポンス を取得
        /// </summary>
        public IF.ResSetDefaultApplicationNS.ResSetDefaultApplication BaseObject
        {
            get { return m_BaseObject; }
            // Setting BaseObject does not parse it, so ReceiveMessage and the result are not
            // changed.
            set { m_BaseObject = value; }
        }
        #endregion
    }
}

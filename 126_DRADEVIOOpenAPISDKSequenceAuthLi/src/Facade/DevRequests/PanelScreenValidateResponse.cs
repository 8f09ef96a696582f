/*
 * Carries the reply to a screen event notification. The handler sets the result through the
 * inherited members, and ToResNotifyScreenData packs it into a message holding only the Result
 * produced by ToResult. Parse goes the other way: it keeps the message in BaseObject and passes
 * its Result to the base class when present.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 機能画面イベント通知要求応答を表すクラスです。
    /// </summary>
    public class PanelScreenValidateResponse : AuthDevResponse
    {
        #region fields

        private ResNotifyScreenData m_BaseObject;

        #endregion fields

        #region constructers

        /// <summary>
        /// 機能画面イベント通知応答を構築します。
        /// </summary>
        public PanelScreenValidateResponse()
        {
            m_MessageName = "DevResExtNotifyScreenData";
        }

        #endregion constructers

        #region to sequence message

        /// <summary>
        /// 機能画面イベント通知応答をシーケンスメッセージに変換して返します。
        /// </summary>
        /// <returns>機能画面イベント通知応答に対応するシーケンスメッセージ</returns>
        public ResNotifyScreenData ToResNotifyScreenData()
        {
            ResNotifyScreenData message = new ResNotifyScreenData();
            // Only the result is sent; this reply carries no other payload.
            message.Result = ToResult();
            return message;
        }

        /// <summary>
        /// 機能画面イベント通知応答をシーケンスメッセージから設定します。
        /// この処理はSDK内部用のメソッドで通常利用するものではありません。
        /// </summary>
        /// <param name="source">解析元となるシーケンスメッセージ</param>
        public void Parse(ResNotifyScreenData source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }

            // Stored before the check on Result, so BaseObject is set even when the message has no
            // result.
            m_BaseObject = source;

            // Without a Result, the inherited result state is left unchanged.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
        }

        #endregion to sequence message

        #region properties

        /// <summary>
        /// 機能画面イベント通知応答の情報を取得または設定します。
        /// </summary>
        public ResNotifyScreenData BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

        #endregion properties
    }
}

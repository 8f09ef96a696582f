/*
 * Represents the response to a charge and restriction return request, converting between the IF
 * ResReturnCounterTicket and the SDK's result and user ID. It is created with the user ID from the
 * request; the base response class supplies Result, ToResult and the parsing of the result block.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金／抑止追加返却レスポンス
    /// </summary>
    public class CreditReturnResponse : AuthDevResponse
    {
        // メンバ変数
        private string m_UserID;
        private IF.ResReturnCounterTicketNS.ResReturnCounterTicket m_BaseObject;

        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// 指定情報を設定
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        public CreditReturnResponse(string userID)
        {
            this.m_MessageName = "DevResExtReturnCounterTicket";

            this.m_UserID = userID;
        }

        /// <summary>
        /// SDKの課金／抑止追加返却レスポンスをIFの課金／抑止追加返却レスポンスに変換
        /// </summary>
        /// <returns>IFの課金／抑止追加返却レスポンス</returns>
        public IF.ResReturnCounterTicketNS.ResReturnCounterTicket ToResReturnCounterTicket()
        {
            IF.ResReturnCounterTicketNS.ResReturnCounterTicket response = new IF.ResReturnCounterTicketNS.ResReturnCounterTicket();

            response.Result = this.ToResult();
            // The user block is included only on success; a failed response carries only the
            // result block.
            if (this.Result)
            {
                response.User = new IF.ResReturnCounterTicketNS.User();
                response.User.ID = this.m_UserID;
            }

            return response;
        }

        /// <summary>
        /// IFの課金／抑止追加返却レスポンスをSDKの課金／抑止追加返却レスポンスに変換し設定
        /// </summary>
        /// <param name="source">IFの課金／抑止追加返却レスポンス</param>
        public virtual void Parse(IF.ResReturnCounterTicketNS.ResReturnCounterTicket source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }

            this.m_BaseObject = source;
            // Sections missing from the IF response are skipped, so the user ID given to the
            // constructor stays in place when User is null.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
            if (source.User != null)
            {
                this.m_UserID = source.User.ID;
            }
        }

        #region プロパティ
        /// <summary>
        /// IFの課金／抑止追加返却レスポンスを取得
        /// </summary>
        public IF.ResReturnCounterTicketNS.ResReturnCounterTicket BaseObject
        {
            get { return m_BaseObject; }
            // Replacing BaseObject does not re-run Parse, so the result and user ID keep their
            // current values.
            set { m_BaseObject = value; }
        }
        #endregion
    }
}

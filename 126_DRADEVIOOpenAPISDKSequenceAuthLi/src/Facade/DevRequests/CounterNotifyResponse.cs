/*
 * Holds the reply to a counter notification. The constructor stores a user ID, and
 * ToResNotifyCounter builds a ResNotifyCounter from the inherited result state plus that ID. Parse
 * reads a received ResNotifyCounter back into the same state.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金管理API(SequenceLib)カウンタ通知レスポンスクラスです。
    /// </summary>
    public class CounterNotifyResponse : AuthDevResponse
    {
        private string m_UserID = null;
        private ResNotifyCounter m_BaseObject = null;

        #region constructor

        /// <summary>
        /// メソッド呼び出しに固有の情報からのカウンタ通知レスポンスオブジェクトを生成します。
        /// </summary>
        public CounterNotifyResponse(string userID)
            : base()
        {
            // A later Parse replaces this user ID only if the source carries a User section.
            m_MessageName = "DevResExtNotifyCounter";
            m_UserID = userID;
        }

        #endregion constructor

        #region public method
        /// <summary>
        /// カウンタ通知レスポンスをメソッド呼び出しに固有の情報に変換します。
        /// </summary>
        /// <returns>メソッド呼び出しに固有の情報</returns>
        public ResNotifyCounter ToResNotifyCounter()
        {
            ResNotifyCounter response = new ResNotifyCounter();
            response.Result = ToResult();
            // The user section is added only on a successful result; on failure the response
            // carries the result alone.
            if (Result == true)
            {
                response.User = new User();
                response.User.ID = m_UserID;
            }
            return response;
        }

        /// <summary>
        /// カウンタ通知レスポンスにメソッド呼び出しに固有の情報を設定します。
        /// </summary>
        /// <param name="source">メソッド呼び出しに固有の情報</param>
        public virtual void Parse(ResNotifyCounter source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // Kept by reference. It can also be replaced through the BaseObject setter, which does
            // not re-run Parse.
            m_BaseObject = source;
            if (source.Result != null)
            {
                // A missing Result leaves the inherited result state as it was.
                base.Parse(source.Result);
            }
            if (source.User != null)
            {
                m_UserID = source.User.ID;
            }
        }

        #endregion public method

        #region public properties
        /// <summary>
        /// メソッド呼び出しに固有の情報を取得または設定します。
        /// </summary>
        public ResNotifyCounter BaseObject
        {
            get
            {
                return m_BaseObject;
            }
            set
            {
                m_BaseObject = value;
            }
        }
        #endregion public properties
    }
}

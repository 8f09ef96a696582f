/*
 * Models the reply to a counter-ticket request. It holds a user ID and a CreditInfo.
 * ToResGetCounterTicket writes them into a ResGetCounterTicket only when the base Result flag is
 * true, and Parse reads them back while keeping the received message in BaseObject.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金情報更新応答処理
    /// </summary>
    public class CreditResponse : AuthDevResponse
    {
        #region メンバ
        /// <summary>
        /// ベースクラス
        /// </summary>
        private ResGetCounterTicket m_BaseObject;
        
        /// <summary>
        /// ユーザーID
        /// </summary>
        private string m_UserID;

        /// <summary>
        /// 課金情報
        /// </summary>
        private CreditInfo m_Credit;
        #endregion
        /// <summary>
        /// CreditResponse
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        public CreditResponse(string userID)
        {
            m_MessageName = "DevResExtGetCounterTicket";
            // The user ID given at construction is echoed in the reply; Parse overwrites it when
            // the received message has a User section.
            m_UserID = userID;
            // The credit object exists from the start, so a handler can fill it through Credit
            // without allocating it.
            m_Credit = new CreditInfo();
        }

        /// <summary>
        /// 応答オブジェクトへの変換
        /// </summary>
        /// <returns></returns>
        public ResGetCounterTicket ToResGetCounterTicket()
        {
            ResGetCounterTicket result = new ResGetCounterTicket();

            result.Result = ToResult();

            // On failure only the result section is sent, with User and CounterTicket left null.
            if (Result)
            {
                result.User = new User();
                result.User.ID = m_UserID;
                result.CounterTicket = m_Credit.ToCounterTicket();
            }
            return result;
        }

        /// <summary>
        /// 応答オブジェクトの解析
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(ResGetCounterTicket source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            m_BaseObject = source;

            if (source.Result != null)
            {
               // The base class parses the result section, which sets the Result flag used when
               // building a reply.
               base.Parse(source.Result);
            }
            if (source.User != null)
            {
                m_UserID = source.User.ID;
            }

            if (source.CounterTicket != null)
            {
                // CreditInfo.Parse may replace the box-limit objects inside m_Credit, so
                // references to them taken before this call no longer reflect the parsed values.
                m_Credit.Parse(source.CounterTicket);
            }
        }    
        /// <summary>
        /// 課金情報
        /// </summary>
        public CreditInfo Credit
        {
            get { return m_Credit; }
            // Setting Credit to null makes ToResGetCounterTicket throw when Result is true, and
            // makes Parse throw when a CounterTicket is present.
            set { m_Credit = value; }
        }

        /// <summary>
        /// ベースクラス
        /// </summary>
        public ResGetCounterTicket BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }
    }
}

/*
 * Holds the reply to a cost-center reset screen request and converts it to and from the
 * interface-layer ResGetCostCenterResetScreen message. A handler fills the URL and the inherited
 * result, then ToResGetCostCenterResetScreen builds the outgoing message, adding the URL only when
 * the result is true. Parse goes the other way, reading the result and a non-empty URL from a
 * received message and keeping it as BaseObject.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// CostCenterResetScreen 要求のレスポンス情報
    /// </summary>
    public class CostCenterResetScreenResponse : AuthDevResponse
    {
        #region メンバー

        /// <summary>
        /// CostCenterResetScreenURL
        /// </summary>
        private string m_CostCenterResetScreenURL;

        /// <summary>
        /// baseオブジェクト
        /// </summary>
        private ResGetCostCenterResetScreen m_BaseObject;

        #endregion

        #region public メソッド

        /// <summary>
        /// CostCenterResetScreenResponse クラスのインスタンスを初期化
        /// </summary>
        public CostCenterResetScreenResponse()
            : base()
        {
            //メッセージ名の指定
            m_MessageName = "DevResExtGetCostCenterResetScreen";
            // Starts empty rather than null, so an unset URL reads as string.Empty.
            m_CostCenterResetScreenURL = string.Empty;
        }

        /// <summary>
        /// ResGetCostCenterResetScreen クラスのインスタンスを生成
        /// </summary>
        /// <returns>ResGetCostCenterResetScreen クラスのインスタンス</returns>
        public ResGetCostCenterResetScreen ToResGetCostCenterResetScreen()
        {
           
            // The result is always written; the URL only when it is allowed.
            ResGetCostCenterResetScreen response = new ResGetCostCenterResetScreen();
            // Result Setting
            response.Result = this.ToResult();

            // When Result is false the message's URL stays unset, so a URL filled in by a handler
            // is dropped on failure.
            if (this.Result == true)
            {
            // Setting URL
                response.CostCenterResetScreenURL = this.m_CostCenterResetScreenURL;
            }

            // Built from current fields each call; BaseObject is not used here.
            return response;
        }

        /// <summary>
        /// ResGetCostCenterResetScreen クラスのインスタンスをマッピング
        /// </summary>
        /// <param name="source">ResGetCostCenterResetScreen クラスのインスタンス</param>
        public virtual void Parse(ResGetCostCenterResetScreen source)
        {
            // IO parameter
            if (source == null)
            {
                // Null is rejected before BaseObject or the result is changed.
                throw new ArgumentNullException("source");
            }

            // ResGetCostCenterResetScreen設定
            m_BaseObject = source;
            
            // Result 
            if (source.Result != null)
            {
                // Passes the nested result to the inherited Parse overload; without a Result
                // section the current result state is kept.
                this.Parse(source.Result);
            }
            //CostCenterResetScreenURL情報
            if (!string.IsNullOrEmpty(source.CostCenterResetScreenURL))
            {
                 // A null or empty URL keeps the earlier value, which is string.Empty on a new
                 // instance.
                 m_CostCenterResetScreenURL = source.CostCenterResetScreenURL;
            }
            
        }

        #endregion

        #region Public プロパティ

        /// <summary>
        /// CostCenterResetScreenURL プロパティ
        /// </summary>
        /// <value>string型の値</value>
        /// <returns>string型の値</returns>
        public string CostCenterResetScreenURL
        {
            get { return this.m_CostCenterResetScreenURL; }
            // Setting it has no effect on the outgoing message unless Result is true at conversion
            // time.
            set { this.m_CostCenterResetScreenURL = value; }
        }

        //base object
        public ResGetCostCenterResetScreen BaseObject
        {
            get { return this.m_BaseObject; }
            // Only records a reference; ToResGetCostCenterResetScreen ignores it.
            set { this.m_BaseObject = value; }
        }


        #endregion

    }

}

/*
 * Represents the response to a function limitation request, made up of the result, the user ID and
 * a FunctionLimitationInfo, converted to and from the IF ResGetFunctionLimitation. It is
 * constructed with the requesting user's ID and an empty FunctionLimitationInfo that handlers fill
 * in; ToResFunctionLimitation writes the user and limitation only on success, and Parse reads back
 * whichever sections are present.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 機能制限情報取得レスポンス
    /// </summary>
    public class FunctionLimitationResponse : AuthDevResponse
    {
        // メンバ変数
        private string m_UserID;
        private FunctionLimitationInfo m_FunctionLimitation;

        private IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation m_BaseObject;

        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// ユーザーIDを設定
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        public FunctionLimitationResponse(string userID)
        {
            this.m_MessageName = "DevResExtGetFunctionLimitation";

            this.m_UserID = userID;

            // Created here so handlers and Parse can fill it in place without a null check.
            this.m_FunctionLimitation = new FunctionLimitationInfo();
        }

        /// <summary>
        /// IFの機能制限情報取得レスポをSDKの機能制限情報取得レスポンスに変換し設定
        /// </summary>
        /// <param name="source">IFの機能制限情報取得レスポンス</param>
        public virtual void Parse(IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }

            this.m_BaseObject = source;
            // Each block is read only when present, so a missing User keeps the ID given to the
            // constructor.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
            if (source.User != null)
            {
                this.m_UserID = source.User.ID;
            }
            if (source.FunctionLimitation != null)
            {
                this.m_FunctionLimitation.Parse(source.FunctionLimitation);
            }
        }

        /// <summary>
        /// SDKの機能制限情報取得レスポンスをIFの機能制限情報取得レスポンスに変換
        /// </summary>
        /// <returns>IFの機能制限情報取得レスポンス</returns>
        public IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation ToResFunctionLimitation()
        {
            IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation response = new IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation();

            response.Result = this.ToResult();
            // On failure only the result block is sent; on success the limitation comes from
            // FunctionLimitationInfo.ToFunctionLimitation, so FunctionLimitation must not be set
            // to null before this call.
            if (this.Result)
            {
                response.User = new IF.ResGetFunctionLimitationNS.User();
                response.User.ID = this.m_UserID;
                response.FunctionLimitation = new IF.Common.FunctionLimitationNS.FunctionLimitation();
                response.FunctionLimitation = this.m_FunctionLimitation.ToFunctionLimitation();
            }

            return response;
        }

        #region プロパティ
        public FunctionLimitationInfo FunctionLimitation
        {
            get { return m_FunctionLimitation; }
            // Replacing the holder discards anything Parse put into the previous one.
            set { m_FunctionLimitation = value; }
        }

        /// <summary>
        /// IFの機能制限情報取得レスポンス を 取得/設定
        /// </summary>
        public IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }
        #endregion
    }
}

/*
 * Holds the outcome of an authentication response (a success flag, an error code and a message)
 * and converts it to and from the wire Result object. A new instance starts as a failure with
 * ApplicationError and an empty message, so calling ToResult on an untouched response reports an
 * error. Parse and ToResult mirror each other. The static helper builds a ready-made failure
 * Result without needing an instance.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public abstract class AuthDevResponse : IDevResponse
    {
        #region メンバ変数の宣言

        // Message Name
        protected string m_MessageName;

        // Result
        private bool m_Result;

        // Error Code
        private ErrorCodeType m_ErrorCode;

        // Error Message
        private string m_ErrorMessage;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AuthDevResponse()
        {
            m_Result = false;
            m_ErrorCode = ErrorCodeType.ApplicationError;
            m_ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Resultオブジェクトに変換する。
        /// </summary>
        /// <returns>Resultオブジェクト</returns>
        public IF.Common.ResultNS.Result ToResult()
        {
            IF.Common.ResultNS.Result result = new IF.Common.ResultNS.Result();
            // ResultInfo
            result.ResultInfo = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.ONOFF(this.Result);
            // ErrorInfo
            if (!m_Result)
            {
                result.ErrorInfo = new IF.Common.ResultNS.ErrorInfo();
                // A code set through the property can be any cast integer. A value the enum does
                // not define is written as ApplicationError's number instead.
                if (Enum.IsDefined(typeof(ErrorCodeType), this.ErrorCode))
                {
                    result.ErrorInfo.Code = ((int)this.ErrorCode).ToString();
                }
                else
                {
                    result.ErrorInfo.Code = ((int)ErrorCodeType.ApplicationError).ToString();
                }
                // The Description element is left unset when the message is the empty default.
                if (m_ErrorMessage != string.Empty)
                {
                    result.ErrorInfo.Description = this.ErrorMessage;
                }
            }

            return result;
        }

        /// <summary>
        /// Resultオブジェクトのパースを行う。
        /// </summary>
        /// <param name="source">パースを行うResultオブジェクト</param>
        public void Parse(IF.Common.ResultNS.Result source)
        {
            // 必須チェック
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // ResultInfo
            this.Result = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.ONOFF(source.ResultInfo);

            // ErrorInfo
            if (!this.Result && source.ErrorInfo != null)
            {
                // Error details are read only on failure, and only the parts present overwrite
                // anything. A success, or a failure without ErrorInfo, leaves ErrorCode and
                // ErrorMessage as they were before the call.
                if (source.ErrorInfo.Code != null)
                {
                    // The code is reset to ApplicationError before the text is tried, so "abc" or
                    // a number the enum does not define ends as ApplicationError. An absent code
                    // keeps the previous value.
                    this.ErrorCode = ErrorCodeType.ApplicationError;
                    int code;
                    if (int.TryParse(source.ErrorInfo.Code, out code)
                        && Enum.IsDefined(typeof(ErrorCodeType), code))
                    {
                        this.ErrorCode = (ErrorCodeType)code;
                    }
                }

                if (source.ErrorInfo.Description != null)
                {
                    this.ErrorMessage = source.ErrorInfo.Description;
                }
            }
        }

        /// <summary>
        /// Resultオブジェクトを取得します。
        /// </summary>
        /// <param name="description">エラー内容</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>Resultオブジェクト</returns>
        internal static IF.Common.ResultNS.Result GetNackResultByApplicationError(string description, string errorCode)
        {
            //Resultノード
            IF.Common.ResultNS.Result result = new IF.Common.ResultNS.Result();
            // The flag and error code are stored exactly as given, with no check on the code. The
            // description is a fixed application-error prefix followed by the caller's detail
            // text.
            result.ResultInfo = "2";
            result.ErrorInfo = new ErrorInfo();
            ((ErrorInfo)result.ErrorInfo).Code = errorCode;
            ((ErrorInfo)result.ErrorInfo).Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;
            return result;
        }

        #region 公開プロパティ

        public bool Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }

        public ErrorCodeType ErrorCode
        {
            get { return m_ErrorCode; }
            set { m_ErrorCode = value; }
        }

        public string ErrorMessage
        {
            get { return m_ErrorMessage; }
            set { m_ErrorMessage = value; }
        }

        #endregion

        #region IDevResponse メンバ

        /// <summary>
        /// Stays null unless a subclass assigns m_MessageName.
        /// </summary>
        public string OpenAPIMessageName
        {
            get { return m_MessageName; }
        }

        #endregion
    }
}

/*
 * Represents the response to a connection check request, which holds only the result inherited
 * from the base response. ToResConfirmConnect writes that result into a new IF ResConfirmConnect,
 * and Parse reads the result block back when it is present.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 機器接続確認レスポンス
    /// </summary>
    public class DeviceConnectConfirmResponse : AuthDevResponse
    {
        // メンバ変数
        private IF.ResConfirmConnectNS.ResConfirmConnect m_BaseObject;


        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceConnectConfirmResponse()
        {
            this.m_MessageName = "DevResExtConfirmConnect";
        }

        /// <summary>
        /// SDKの機器接続確認レスポンスをIFの機器接続確認レスポンスに変換
        /// </summary>
        /// <returns>IFの機器接続確認レスポンス</returns>
        public virtual IF.ResConfirmConnectNS.ResConfirmConnect ToResConfirmConnect()
        {
            // Virtual, so a derived response can add fields; this version writes only the result.
            IF.ResConfirmConnectNS.ResConfirmConnect response = new IF.ResConfirmConnectNS.ResConfirmConnect();

            response.Result = this.ToResult();

            return response;
        }

        /// <summary>
        /// IFの機器接続確認レスポンスをSDKの機器接続確認レスポンスに変換し設定
        /// </summary>
        /// <param name="source">IFの機器接続確認レスポンス</param>
        public virtual void Parse(IF.ResConfirmConnectNS.ResConfirmConnect source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }

            this.m_BaseObject = source;
            // A missing result block leaves the inherited result unchanged.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
        }

        #region プロパティ
        /// <summary>
        /// IFの機器接続確認レスポンス を取得／設定
        /// </summary>
        public IF.ResConfirmConnectNS.ResConfirmConnect BaseObject
        {
            get { return m_BaseObject; }
            // Setting BaseObject does not re-run Parse.
            set { m_BaseObject = value; }
        }
        #endregion
    }
}

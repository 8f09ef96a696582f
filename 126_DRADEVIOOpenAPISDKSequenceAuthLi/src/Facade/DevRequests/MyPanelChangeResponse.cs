/*
 * Holds the reply to a my-panel change and carries only the result kept by the base response
 * class. ToResSetMyPanelInfo puts ToResult into a new message. Parse passes a message's Result to
 * the base Parse when one is present. BaseObject keeps the last parsed message and can also be
 * assigned directly.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// マイパネル変更応答クラス
    /// </summary>
    public class MyPanelChangeResponse
        : AuthDevResponse
    {
        #region メンバ変数

        // 基底オブジェクト
        private ResSetMyPanelInfo m_BaseObject;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MyPanelChangeResponse()
        {
            this.m_MessageName = "DevResExtSetMyPanelInfo";
        }

        #region メソッド

        /// <summary>
        /// IF.ResSetMyPanelInfoのインスタンスを生成して返却
        /// </summary>
        /// <returns>生成したIF.ResSetMyPanelInfoインスタンス</returns>
        public ResSetMyPanelInfo ToResSetMyPanelInfo()
        {
            ResSetMyPanelInfo ret = new ResSetMyPanelInfo();
            ret.Result = ToResult();
            return ret;
        }

        public virtual void Parse(ResSetMyPanelInfo source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Stored even when Result is null. In that case the base result state is left
            // unchanged.
            this.m_BaseObject = source;

            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 基底オブジェクトの取得/設定
        /// </summary>
        public ResSetMyPanelInfo BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }
        #endregion
    }
}

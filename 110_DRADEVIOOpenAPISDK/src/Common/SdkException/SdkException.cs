using System;
using System.Runtime.Serialization;

namespace DRADEVIO.OpenAPISDK.Common.SdkException
{
    /// <summary>
    /// SDKで発生する例外の基底クラス
    /// </summary>
    [Serializable()]
    public class SdkException : BaseApplicationException
    {
        /// <summary>
        /// デフォルト コンストラクタ
        /// </summary>
        public SdkException()
            : base()
        {
        }

        /// <summary>
        /// 指定したエラー メッセージでSdkデフォルト インスタンスを初期化します。
        /// </summary>
        /// <param name="message">エラー内容</param>
        public SdkException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 指定したエラー メッセージと、この例外の原因となった内部例外へ参照でデフォルト インスタンスを初期化します
        /// </summary>
        /// <param name="message">エラー内容</param>
        /// <param name="inner">例外の原因でとなった内部例外。</param>
        public SdkException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// シリアル化したデータを使って、クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="info">シリアル化したオブジェクト データについての情報を格納している System.Runtime.Serialization.SerializationInfo。</param>
        /// <param name="context">転送元または転送先についての文脈情報を格納している System.Runtime.Serialization.StreamingContext。</param>
        protected SdkException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

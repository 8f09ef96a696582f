using System;

namespace DRADEVIO.OpenAPISDK.Common.SdkException
{
    /// <summary>
    /// SdkException用のメッセージを生成するクラス
    /// </summary>
    public class SdkExceptionMessage
    {
        /// <summary>
        /// 例外メッセージを生成
        /// </summary>
        /// <param name="format">書式</param>
        /// <param name="args">メッセージ内の置き換えるオブジェクト配列</param>
        /// <returns>生成したメッセージ</returns>
        public static string CreateMessage(string format, params Object[] args)
        {
            // A null format throws ArgumentNullException, and a placeholder index past the
            // arguments throws FormatException. For example, ("Port {0} of {1}", 80, "host") gives
            // "Port 80 of host".
            return string.Format(format, args);
        }

        /// <summary>
        /// 例外メッセージを生成
        /// </summary>
        /// <param name="format">書式</param>
        /// <param name="arg0">メッセージ内の置き換える最初のオブジェクト</param>
        /// <returns>生成したメッセージ</returns>
        public static string CreateMessage(string format, Object arg0)
        {
            // The fixed-count overloads are chosen over the params version for one to three
            // arguments, so no argument array is built.
            return string.Format(format, arg0);
        }

        /// <summary>
        /// 例外メッセージを生成
        /// </summary>
        /// <param name="format">書式</param>
        /// <param name="arg0">メッセージ内の置き換える最初のオブジェクト</param>
        /// <param name="arg1">メッセージ内の置き換える2番目のオブジェクト</param>
        /// <returns>生成したメッセージ</returns>
        public static string CreateMessage(string format, Object arg0, Object arg1)
        {
            return string.Format(format, arg0, arg1);
        }

        /// <summary>
        /// 例外メッセージを生成
        /// </summary>
        /// <param name="format">書式</param>
        /// <param name="arg0">メッセージ内の置き換える最初のオブジェクト</param>
        /// <param name="arg1">メッセージ内の置き換える2番目のオブジェクト</param>
        /// <param name="arg2">メッセージ内の置き換える3番目のオブジェクト</param>
        /// <returns>生成したメッセージ</returns>
        public static string CreateMessage(string format, Object arg0, Object arg1, Object arg2)
        {
            return string.Format(format, arg0, arg1, arg2);
        }
    }
}

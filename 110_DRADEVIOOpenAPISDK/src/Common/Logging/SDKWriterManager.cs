/*
 * Keeps one SDKWriter per folder path for the whole process, so repeated requests for the same
 * path share one writer and its files. Paths are compared as exact strings, so "logs" and "./logs"
 * get separate writers even though they resolve to the same folder.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.Common.Logging
{
    /// <summary>
    /// ログ出力用ライタのインスタンスを管理
    /// </summary>
    internal static class SDKWriterManager
    {
        #region 定義

        private static Dictionary<string, SDKWriter> s_Writers;

        #endregion

        #region コンストラクタ

        static SDKWriterManager()
        {
            s_Writers = new Dictionary<string, SDKWriter>();
        }

        #endregion

        /// <summary>
        /// ログ出力用ライタを生成し取得します。
        /// </summary>
        /// <param name="path">ライタ対象のファイルパス</param>
        /// <param name="maxSize">ログファイルの上限サイズ</param>
        /// <returns>ライタのインスタンス</returns>
        public static SDKWriter GetSDKWriter(string path, long maxSize)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            // When a writer already exists for the path, the maxSize argument is ignored and the
            // writer keeps the limit it was created with.
            if (s_Writers.ContainsKey(path))
            {
                return s_Writers[path];
            }
            else
            {
                SDKWriter newWriter = CreateSDKWriter(path, maxSize);
                s_Writers.Add(path, newWriter);
                return newWriter;
            }
        }

        /// <summary>
        /// ログ出力用ライタを生成
        /// </summary>
        /// <param name="path">ライタ対象のファイルパス</param>
        /// <param name="maxSize">ログファイルの上限サイズ</param>
        /// <returns>ライタのインスタンス</returns>
        internal static SDKWriter CreateSDKWriter(string path, long maxSize)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            // Always builds a new writer and does not record it in s_Writers.
            SDKWriter newWriter = new SDKWriter(path, maxSize);
            return newWriter;
        }
    }
}

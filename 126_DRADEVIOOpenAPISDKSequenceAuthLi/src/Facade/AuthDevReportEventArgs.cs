/*
 * Serves as the abstract base for authentication report event args. Its constructor converts the
 * authentication interface's string-valued function version into the common library's typed
 * FunctionVersion for DevReportEventArgs, and it keeps the per-server application settings for
 * subscribers to read. The conversion runs inside the base-constructor call, so a null or
 * non-numeric version makes construction fail before any field here is assigned.
 */
using System;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 認証デバイス報告イベント引数クラス
    /// </summary>
    public abstract class AuthDevReportEventArgs
         : DevReportEventArgs
    {
        #region メンバ変数

        /// <summary>
        /// 認証サーバのアプリケーション設定を提供するクラス
        /// </summary>
        private AuthApplicationSettingInfo m_ApplicationSettingInfo;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 指定した設定値によるインスタンスを初期化します。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="functionVersion">機能バージョン</param>
        /// <param name="applicationSettingInfo">認証サーバのアプリケーション設定を提供するクラス</param>
        public AuthDevReportEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, ToFunctionVersion(functionVersion))
        {
            // The settings are stored by reference as passed, with no null check, so
            // ApplicationSettingInfo may return null.
            m_ApplicationSettingInfo = applicationSettingInfo;
        }

        #endregion

        #region アクセサ

        /// <summary>
        /// 認証サーバのアプリケーション設定を提供するクラスを取得します。
        /// </summary>
        public AuthApplicationSettingInfo ApplicationSettingInfo
        {
            get { return m_ApplicationSettingInfo; }
        }

        #endregion

        #region ヘルパーメソッド

        /// <summary>
        /// 機能バージョンを認証サーバのリクエスト形式からSDK共通ライブラリの形式に変換します。
        /// </summary>
        /// <param name="source">機能バージョン</param>
        /// <returns>機能バージョン</returns>
        private static CommonLibrary.Facade.FunctionVersion ToFunctionVersion(FunctionVersion source)
        {
            #region エラーチェック

            // A null version is rejected here with ArgumentNullException rather than a
            // NullReferenceException on the first field access.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            #endregion

            CommonLibrary.Facade.FunctionVersion dest =
                      new CommonLibrary.Facade.FunctionVersion();

            // Each numeric field goes through int.Parse. For example, ApplicationType "2", Major
            // "1" and Minor "10" become enum value 2, 1 and 10, while "1.0" throws
            // FormatException. The enum cast does not check that the number is a defined
            // ApplicationType member.
            dest.ApplicationType = (ApplicationType)int.Parse(source.ApplicationType);
            dest.Major = int.Parse(source.Major);
            dest.Minor = int.Parse(source.Minor);
            // Special is copied as is, without parsing.
            dest.Special = source.Special;

            return dest;
        }

        #endregion
    }
}

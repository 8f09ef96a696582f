/*
 * Converts the sequence library's DeviceCommunicationSetting into the MessageAuth4_13 library's
 * DeviceCommunicationSetting. ToMessage first runs the table-driven CopyValue.CopyTo for the send,
 * receive and function-version settings. It then assigns SslProtocolType from the input's send and
 * receive settings directly. That second step depends on the first, because it writes into the
 * objects CopyTo left on the result.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// デバイス通信設定クラス。
    /// </summary>
    /// <remarks>
    /// デバイス通信の設定を行う。
    /// 本クラスの仕様はSPEC_Urnet共通制約条件.doc(4.13機能)に規定
    /// 本クラスを使用した場合、クラウド向けに対応したメッセージ認証アプリケーションを実装することが出来る。
    /// </remarks>
    class InitDeviceCommunicationSettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitDeviceCommunicationSettingParameter()
        {
        }

        /// <summary>
        /// セキュリティ設定パラメータをConvertを実行し、DeviceCommunicationSettingに変換する。
        /// </summary>
        /// <param name="input">セキュリティ設定パラメータ</param>
        /// <returns>セキュリティ設定パラメータから変換したDeviceCommunicationSettingを返します。</returns>
        /// <remarks>
        /// ライブラリのバージョンに応じた構造をコンバートメソッドを使用して作成する。
        /// </remarks>
        public static DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // Three rows with the same path on both sides: SendSetting, ReceiveSetting and
            // FunctionVersionSetting.
            string[,] namelist = new string[,]{
					{ "DeviceCommunicationSetting.SendSetting" , "DeviceCommunicationSetting.SendSetting" },
					{ "DeviceCommunicationSetting.ReceiveSetting" , "DeviceCommunicationSetting.ReceiveSetting" },
					{ "DeviceCommunicationSetting.FunctionVersionSetting" , "DeviceCommunicationSetting.FunctionVersionSetting" },
			};
            DeviceCommunicationSetting ret = new DeviceCommunicationSetting();
            new CopyValue().CopyTo(true, namelist, input, ret);
            // The null check skips the step when the input has no send setting. Otherwise,
            // ret.SendSetting must already be non-null after CopyTo, or the assignment throws.
            if (input.SendSetting != null) {
                // SslProtocolType is set explicitly after CopyTo, so the result carries the
                // input's value whatever the table-driven step produced for it.
                ret.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            // The same rule applies to the receive side: the step is skipped when
            // input.ReceiveSetting is null, and it relies on ret.ReceiveSetting existing after
            // CopyTo.
            if (input.ReceiveSetting != null) {
                ret.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }
            return ret;
        }
    }
}

/*
 * Converts the SequenceAuth DeviceCommunicationSetting into the MessageAuthBrowser 4.13
 * DeviceCommunicationSetting. First, CopyValue.CopyTo runs with the flag true over three
 * identically named rows: SendSetting, ReceiveSetting and FunctionVersionSetting. Then
 * SslProtocolType is assigned directly on the send and receive sub-settings. That second step
 * reads output.SendSetting and output.ReceiveSetting, so it must come after the table copy. Both
 * types share a simple name, and only their namespaces differ.
 */
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// 端末通信設定パラメータInternal
    /// </summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitDeviceCommunicationSettingParameter()
        {
        }

        /// <summary>
        /// SequenceAuth型からメッセージAuth型に変換
        /// </summary>
        /// <param name="input">SequenceAuth型</param>
        /// <returns>メッセージAuth型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // 出力
            var output = new MessageAuthBrowser4_13Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();

            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                              output
                {"DeviceCommunicationSetting.SendSetting",            "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting",         "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // SslProtocolType を個別で設定する必要があるためここで初期化
            if (input.SendSetting != null)
            {
                // This line dereferences output.SendSetting, so it depends on that object existing
                // after the table copy. The null check covers only the input side; when
                // input.SendSetting is null, the step is skipped and nothing is read.
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }

            // The receive side gets the same treatment, independently of the send side. One
            // setting can be null while the other is still processed.
            if (input.ReceiveSetting != null)
            {
                // As on the send side, output.ReceiveSetting must already exist here. Otherwise
                // this assignment would throw a NullReferenceException.
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }

            // Returns the object created in this call, with the table-copied values and the
            // SslProtocolType values set in the two guarded steps above.
            return output;
        }
    }
}

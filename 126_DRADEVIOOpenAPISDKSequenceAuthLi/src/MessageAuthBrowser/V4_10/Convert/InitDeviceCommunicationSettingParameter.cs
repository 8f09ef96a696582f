/*
 * Converts the sequence-library DeviceCommunicationSetting into the device-library type of the
 * same name. The path table copies SendSetting, ReceiveSetting and FunctionVersionSetting.
 * SslProtocolType of the send and receive settings is then assigned directly from the input.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DeviceCommunicationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// 通信種別設定の開始を実行するメソッド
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
        /// SDKのI/FのDeviceCommunicationSettingをメッセージのDeviceCommunicationSettingに変換
        /// </summary>
        /// <param name="input">SDKのI/FのDeviceCommunicationSetting</param>
        /// <returns>メッセージのDeviceCommunicationSetting</returns>
        public static DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // As in the common-library converter, both columns share the type name, and the left
            // column names the output.
            string[,] map =
            {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting" }
            };
            DeviceCommunicationSetting output = new DeviceCommunicationSetting();

            // プロパティをコピーする
            CopyValue cv = new CopyValue();
            // This call must come before the SslProtocolType lines, which write into
            // output.SendSetting and output.ReceiveSetting and so need those objects already
            // present on output.
            cv.CopyTo(true, map, input, output);
            // Input must be non-null here. The null checks guard only the input side: when
            // input.SendSetting is non-null, output.SendSetting must already have been filled by
            // CopyTo, or the assignment throws NullReferenceException. Because these assignments
            // run after CopyTo, the SslProtocolType they write is the one left in output.
            if (input.SendSetting != null)
            {
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            if (input.ReceiveSetting != null)
            {
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }
            return output;
        }
    }
}

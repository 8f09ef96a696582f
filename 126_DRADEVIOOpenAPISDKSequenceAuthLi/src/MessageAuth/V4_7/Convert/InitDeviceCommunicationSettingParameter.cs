/*
 * Converts the interface-layer DeviceCommunicationSetting into the message library's
 * DeviceCommunicationSetting. It first runs the table-driven CopyValue.CopyTo over the send,
 * receive, and function-version settings, then assigns SslProtocolType on the send and receive
 * settings directly.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DeviceCommunicationSettingNS;
using System;
using SendReceiveClientSettingIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.SendReceiveClientSetting;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class InitDeviceCommunicationSettingParameter
    {
        public InitDeviceCommunicationSettingParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DeviceCommunicationSetting ToMessage(SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            string[,] name = new string[,] {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"},
            };
            DeviceCommunicationSetting output = new DeviceCommunicationSetting();
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            // Runs after CopyTo, so the value written here is the one the output ends with. It
            // dereferences input without a null test, and it relies on output.SendSetting being
            // non-null whenever input.SendSetting is; otherwise the assignment throws
            // NullReferenceException.
            if (input.SendSetting != null)
            {
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }

            // Same rule for the receive side: output.ReceiveSetting must already be set whenever
            // input.ReceiveSetting is non-null.
            if (input.ReceiveSetting != null)
            {
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }

            return output;
        }
    }
}

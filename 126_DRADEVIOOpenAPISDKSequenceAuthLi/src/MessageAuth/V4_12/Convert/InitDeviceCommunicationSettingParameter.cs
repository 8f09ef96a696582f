/*
 * Converts the SDK device communication setting into the version 4.12 message-library type. The
 * send, receive and function-version settings go through CopyValue.CopyTo. The SSL protocol type
 * of the send and receive settings is then assigned directly.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DeviceCommunicationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class InitDeviceCommunicationSettingParameter
    {
        public InitDeviceCommunicationSettingParameter()
        {
        }
        public static DeviceCommunicationSetting ToMessage(SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            DeviceCommunicationSetting output = new DeviceCommunicationSetting();
            var maps = new string[,]
            {
                {"DeviceCommunicationSetting.SendSetting","DeviceCommunicationSetting.SendSetting"},
                { "DeviceCommunicationSetting.ReceiveSetting","DeviceCommunicationSetting.ReceiveSetting"},
                { "DeviceCommunicationSetting.FunctionVersionSetting","DeviceCommunicationSetting.FunctionVersionSetting"}
            };
            new CopyValue().CopyTo(true, maps, input, output);
            // These assignments run after CopyTo and overwrite whatever it set. They expect
            // output.SendSetting to exist whenever input.SendSetting does, otherwise a
            // NullReferenceException is thrown.
            if (input.SendSetting != null)
            {
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            // This is the same step for the receive side. It is skipped when the input has no
            // receive setting.
            if (input.ReceiveSetting != null)
            {
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }
            return output;
        }
    }
}

/*
 * Converts the SDK's device communication settings into the message library's type. CopyValue
 * first copies the send, receive and function-version settings, and then SslProtocolType is set
 * directly on the copied send and receive settings.
 */
using MessageDeviceCommunicationSetting = DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting;
using SdkDeviceCommunicationSetting = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class InitDeviceCommunicationSettingParameter
    {
        public InitDeviceCommunicationSettingParameter()
        {
        }

        public static MessageDeviceCommunicationSetting ToMessage(SdkDeviceCommunicationSetting input)
        {
            string[,] copyNames = new string[3, 2] {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"} 
            };

            MessageDeviceCommunicationSetting rc = new MessageDeviceCommunicationSetting();
            new CopyValue().CopyTo(true, copyNames, input, rc);

            // This must run after CopyTo, because it writes into rc.SendSetting and relies on the
            // copy having created that object whenever the input's SendSetting is non-null. A null
            // input setting skips the assignment.
            if (input.SendSetting != null)
            {
                rc.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }

            // This is the same step for the receive settings, with the same dependence on CopyTo
            // having run first.
            if (input.ReceiveSetting != null)
            {
                rc.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }

            return rc;
        }
    }
}

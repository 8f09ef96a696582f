/*
 * Builds the message-library DeviceCommunicationSetting from the sequence-auth one.
 * CopyValue.CopyTo copies the send, receive and function-version settings, and then
 * SslProtocolType is set directly on the copied send and receive settings.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DIF = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DeviceCommunicationSettingNS;
using DSQLIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    class InitDeviceCommunicationSettingParameter
    {
        public InitDeviceCommunicationSettingParameter(){}

        public static DIF.DeviceCommunicationSetting ToMessage(
            DSQLIF.DeviceCommunicationSetting input)
        {
            string[,] copyTargetList = new string[,]
            {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
            };

            DIF.DeviceCommunicationSetting output = new DIF.DeviceCommunicationSetting();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            // This line reads input.SendSetting directly, so input must not be null. The guard
            // skips the assignment when the source has no send setting.
            if (input.SendSetting != null)
            {
                // This runs after CopyTo, so the value assigned here is the one left in the
                // output. It dereferences output.SendSetting, which must therefore be non-null
                // whenever input.SendSetting is.
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType; // Set the SSL protocol type that does not use reflection
            }
            if (input.ReceiveSetting != null)
            {
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType; // Set the SSL protocol type that does not use reflection
            }

            return output;
        }
    }
}

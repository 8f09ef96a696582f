/*
 * Copies the library's DeviceCommunicationSetting into the same-named SDK class. It first uses a
 * three-row CopyValue.CopyTo table for the send, receive and function-version settings. It then
 * assigns SslProtocolType on the send and receive settings directly.
 */
using System;
using System.Collections.Generic;
using SDK = DRADEVIO.OpenAPISDK.MessageAuth4_8Library;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class InitDeviceCommunicationSettingParameter
    {
        public InitDeviceCommunicationSettingParameter()
        {
        }

        public static SDK.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // Both columns hold identical names because the source and target classes differ only
            // by namespace.
            string[,] svPropTable = new string[,]
            {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"},
            };

            SDK.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ret = new SDK.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            // Assigned after CopyTo, so the input's SslProtocolType is what remains on the target.
            // Each assignment relies on the matching ret setting being non-null once the copy has
            // run; otherwise it throws NullReferenceException.
            if (input.SendSetting != null)
            {
                ret.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            if (input.ReceiveSetting != null)
            {
                ret.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }
            return ret;
        }
    }
}

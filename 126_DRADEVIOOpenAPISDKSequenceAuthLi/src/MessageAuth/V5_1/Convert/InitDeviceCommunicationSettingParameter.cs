/*
 * Copies the sequence library's DeviceCommunicationSetting into the message library's class of the
 * same name. CopyValue first fills the three nested settings from the name table. Then
 * SslProtocolType is assigned by hand on the send and receive settings.
 */
using System;
using System.Collections.Generic;
/**
 * @file InitDeviceCommunicationSettingParameter.cs
 * @brief uProtocol: 5.1 InitDeviceCommunicationSettingParameter class file
 * @date 2017/09/08 V5.0Ç…ëŒâûÇµÇΩÇÃÇ≈êVãKçÏê¨
 **/
using IF_MessageAuth = DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF;
using IF_SequenceAuth = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol 5.1 InitDeviceCommunicationSettingParameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class InitDeviceCommunicationSettingParameter
    {
        public InitDeviceCommunicationSettingParameter() { }

        public static IF_MessageAuth.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(IF_SequenceAuth.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // Maps SendSetting, ReceiveSetting and FunctionVersionSetting. Both columns use the
            // same path because the two classes share a name.
            string[,] names = {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"},
            };

            // V5.0 CopyValueÇégópÇµÇΩèëÇ´ï˚Ç…ïœçX
            var output = new IF_MessageAuth.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            (new CopyValue()).CopyTo(true, names, input, output);

            // This step must follow CopyTo, because it writes into output.SendSetting and needs
            // that object to exist once input.SendSetting passes the check. If input.SendSetting
            // fails the check, the assignment is skipped.
            if (input.SendSetting.IsNotNull())
            {
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            // The receive side follows the same rule: output.ReceiveSetting must already be set
            // whenever input.ReceiveSetting passes the check.
            if (input.ReceiveSetting.IsNotNull())
            {
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }
            return output;
        }
    }


}

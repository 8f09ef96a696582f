namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;

    internal class InitDeviceCommunicationSettingParameter
    {
        public InitDeviceCommunicationSettingParameter()
        {

        }
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting returnParameter = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();

            string[,] arrayDeviceCommunicationSetting = new string[,]
                {
                    {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                    {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                    {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
                };

            CopyValue cv = new CopyValue();

            // Input must be non-null, because the lines below read input.SendSetting and
            // input.ReceiveSetting directly.
            cv.CopyTo(true, arrayDeviceCommunicationSetting, input, returnParameter);

            //必須編集ここから

            if (input.SendSetting != null) //Enum型は確認しない
            {
                // When input.SendSetting is set, returnParameter.SendSetting must already be
                // non-null after CopyTo, or this assignment throws NullReferenceException.
                returnParameter.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;//Enum
            }

            if (input.ReceiveSetting != null) //Enum型は確認しない
            {
                // The same rule holds for ReceiveSetting. The value is assigned directly, so the
                // two SslProtocolType members must be assignment-compatible across the two
                // namespaces.
                returnParameter.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;//Enum
            }
            //必須編集ここまで

            return returnParameter;
        }

    }
}

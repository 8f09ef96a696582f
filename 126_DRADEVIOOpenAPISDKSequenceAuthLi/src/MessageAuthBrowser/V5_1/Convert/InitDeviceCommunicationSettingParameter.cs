/*
 * Converts the SDK DeviceCommunicationSetting into the message type in two steps. First a
 * CopyValue.CopyTo pass runs over the send, receive and function-version settings named in the
 * table. Then SslProtocolType is assigned directly on the send and receive settings.
 */
using DRADEVIO.OpenAPISDK;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DeviceCommunicationSettingNS;
using MIN = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class InitDeviceCommunicationSettingParameter
    {
        /// <summary>
        /// SDK 引数リクエスト変換
        /// </summary>
        /// <param name="input">SDKリクエスト</param>
        /// <returns>メッセージリクエスト</returns>
        public static DeviceCommunicationSetting ToMessage(MIN.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            string[,] paramMap = new string[,]
            {
                // MessageField,                    SDKField,
                {"DeviceCommunicationSetting.SendSetting",                    "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting",                 "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting",         "DeviceCommunicationSetting.FunctionVersionSetting"},
            };

            DeviceCommunicationSetting message = new DeviceCommunicationSetting();
            new CopyValue().CopyTo(true, paramMap, input, message);
            // Each direct copy runs only when the input sub-object is non-null. When it runs,
            // message.SendSetting (and likewise ReceiveSetting) must already be non-null after
            // CopyTo, or the assignment throws.
            if (input.SendSetting != null)
            {
                message.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            if (input.ReceiveSetting != null)
            {
                message.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }

            return message;
        }
    }
}

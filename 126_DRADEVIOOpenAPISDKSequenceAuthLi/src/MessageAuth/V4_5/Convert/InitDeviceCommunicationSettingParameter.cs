/*
 * Builds a MessageAuth 4.5 DeviceCommunicationSetting from the SequenceAuth
 * DeviceCommunicationSetting. It first passes three member names to CopyValue.CopyTo, then assigns
 * SslProtocolType on the send and receive settings directly from the input.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    /// <summary>
    /// V4.5共通ライブラリ設定用コンバーター<br/>
    /// </summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        /// <summary>
        /// V4.5共通ライブラリ設定用コンバーター[V4.5：ToMessage]<br/>
        /// メッセージ認証共通ライブラリ設定連携用オブジェクトを連携用に変換する<br/>
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {

            // SendSetting, ReceiveSetting and FunctionVersionSetting go through CopyTo.
            // SslProtocolType inside the first two is then written explicitly below.
            string[,] copyList =
            {
                { "DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting" },
                { "DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting" },
                { "DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting" },
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting res = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            new CopyValue().CopyTo(true, copyList, input, res);

            // This runs after CopyTo, so any SslProtocolType value CopyTo left in res is replaced
            // by the input's. Reaching through res.SendSetting assumes CopyTo gave res a
            // SendSetting whenever the input had one.
            if (input.SendSetting != null)
            {
                res.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }

            // Same rule for the receive side: it is skipped when the input has no ReceiveSetting,
            // and otherwise expects res.ReceiveSetting to exist after the copy.
            if (input.ReceiveSetting != null)
            {
                res.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }


            return (res);
        }
    }
}

/*
 * Copies communication settings from the SequenceAuth IF DeviceCommunicationSetting into a new
 * message-library DeviceCommunicationSetting. ToMessage first lets CopyValue.CopyTo copy the send,
 * receive and function-version settings. It then sets SslProtocolType on the send and receive
 * settings directly. Those two assignments run after the copy, so they decide the final value of
 * that member.
 */
using System;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using ConfigDeviceCommunicationSetting = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting;
    using MessageDeviceCommunicationSetting = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting;

    /// <summary>
    /// Configから取得した通信設定をmessageクラスにセットする
    /// </summary>
    /// <remarks>
    /// Configから取得した通信設定をmessageクラスにセットする
    /// </remarks>
    internal class InitDeviceCommunicationSettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        public InitDeviceCommunicationSettingParameter()
        {
        }

        /// <summary>
        /// ConfigからMessageの変換
        /// </summary>
        /// <param name="data">
        /// Config配下のDeviceCommunicationSetting
        /// 通信設定情報
        /// </param>
        /// <returns>
        /// Message配下のDeviceCommunicationSetting
        /// 通信設定情報
        /// </returns>
        /// <remarks>
        /// Message配下のDeviceCommunicationSetting にConfig配下のDeviceCommunicationSettingの値をセットする
        /// </remarks>
        public static MessageDeviceCommunicationSetting ToMessage(ConfigDeviceCommunicationSetting data)
        {
            // Both columns match because the two types share the class name
            // DeviceCommunicationSetting. There are three rows, and FunctionVersionSetting gets no
            // further handling after the copy.
            string[,] key = {
                    {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                    {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                    {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"},
                };

            var MessageSetting = new MessageDeviceCommunicationSetting();

            CopyValue cp = new CopyValue();
            // The flag is true because the message-library object is the destination. This call
            // must come before the SslProtocolType assignments below, or CopyTo could overwrite
            // them.
            cp.CopyTo(true, key, data, MessageSetting);

            // data must not be null, because data.SendSetting is read here. When the source send
            // setting exists, this step needs MessageSetting.SendSetting to be non-null after the
            // copy.
            if (data.SendSetting != null)
            {
                MessageSetting.SendSetting.SslProtocolType = data.SendSetting.SslProtocolType;
            }
            // This mirrors the send case: a non-null source receive setting requires
            // MessageSetting.ReceiveSetting to exist after CopyTo.
            if (data.ReceiveSetting != null)
            {
                MessageSetting.ReceiveSetting.SslProtocolType = data.ReceiveSetting.SslProtocolType;
            }

            return MessageSetting; ;
        }
    }
}

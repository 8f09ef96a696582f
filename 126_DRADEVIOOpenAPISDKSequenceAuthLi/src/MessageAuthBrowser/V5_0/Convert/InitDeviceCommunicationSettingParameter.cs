/*
 * Converts the SDK device communication setting into the message library's type of the same name.
 * A new message object is filled by CopyValue.CopyTo from a three-row name table covering the
 * send, receive and function version settings. The SSL protocol type of the send and receive
 * settings is then assigned directly when those settings are present.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;
using MessageIF = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DeviceCommunicationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    /// <summary>
    /// DeviceCommunicationSetting情報を変換クラス
    /// </summary>
    class InitDeviceCommunicationSettingParameter
    {
        #region Constructors
        #endregion

        #region Methods
        /// <summary>
        /// DeviceCommunicationSettingに値を設定
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static MessageIF.DeviceCommunicationSetting ToMessage(DeviceCommunicationSetting input)
        {
            // コピー元とコピー先の定義
            String[,] items = new String[,]{
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
            };

            // 引数と戻り値の型が違うので要注意             
            MessageIF.DeviceCommunicationSetting output = new MessageIF.DeviceCommunicationSetting();

            // 共通関数を呼ぶ             
            new CopyValue().CopyTo(true, items, input, output);
            // This has to run after CopyTo, because it writes into output.SendSetting and relies
            // on the copy having created that object whenever input.SendSetting is non-null; if it
            // is still null, this line throws NullReferenceException.
            if (input.SendSetting != null)
            {
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }

            // The receive side follows the same rule; FunctionVersionSetting gets no direct
            // assignment like this.
            if (input.ReceiveSetting != null)
            {
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }

            // 取得した情報を返す
            return output;
        }
        #endregion

        #region Data Members

        #endregion

    }
}

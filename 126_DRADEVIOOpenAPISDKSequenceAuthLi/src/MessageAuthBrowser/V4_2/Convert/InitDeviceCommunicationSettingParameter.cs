/*
 * Builds the browser-library device communication settings from the sequence-auth ones. CopyValue
 * copies the send, receive and function-version settings, and then SslProtocolType of the send and
 * receive settings is assigned directly. Both types are named DeviceCommunicationSetting and
 * differ only by namespace.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToMessage を定義するクラス @]
	/// </summary>
    internal class InitDeviceCommunicationSettingParameter
    {
	
        /// <summary>
        /// 空のコンストラクタです。
        /// </summary>
		public InitDeviceCommunicationSettingParameter()
		{
		}

        /// <summary>
        /// [@ DeviceCommunicationSettingからDeviceCommunicationSettingへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
		public static DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
		{
            string[,] array = new string[,]
                {
                    { "DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting" }
                    ,{ "DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting" }
                    ,{ "DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting" }
                };
            var output = new DeviceCommunicationSetting();
            var copier = new CopyValue();
            copier.CopyTo(true, array, input, output);

            // These assignments run after CopyTo, so the value they set is the one left in the
            // output. A null input section is skipped.
            if (input.SendSetting != null)
            {
                // This reads output.SendSetting, so CopyTo must have filled that section whenever
                // the input's section is non-null. Otherwise a NullReferenceException follows. The
                // same holds for ReceiveSetting below.
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }

            if (input.ReceiveSetting != null)
            {
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }

            return output;
		}
    }
}

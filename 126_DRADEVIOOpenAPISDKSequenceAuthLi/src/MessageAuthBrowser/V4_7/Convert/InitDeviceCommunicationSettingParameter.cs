/*
 * Converts the SequenceAuthLibrary device communication settings into the message library's
 * settings type. CopyValue.CopyTo handles the send, receive and function-version settings named in
 * the table, and then each SslProtocolType is assigned directly from the input.
 */
using System;
using System.Collections.Generic;
using CopyTarget = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// Sequence自体の変換可能データ型に変換する(DeviceCommunication設定)
    /// </summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitDeviceCommunicationSettingParameter() { }

        /// <summary>
        /// DeviceCommunicationSettingのMessage形式への変換
        /// </summary>
        /// <param name="input">DeviceCommunicationSettingクラス</param>
        /// <returns>CopyTarget.IF.DeviceCommunicationSetting</returns>
        public static CopyTarget.DeviceCommunicationSetting ToMessage(DeviceCommunicationSetting input)
        {
            string[,] CopyTo = new string[, ]{
                {"DeviceCommunicationSetting.SendSetting","DeviceCommunicationSetting.SendSetting"}, 
                {"DeviceCommunicationSetting.ReceiveSetting","DeviceCommunicationSetting.ReceiveSetting"}, 
                {"DeviceCommunicationSetting.FunctionVersionSetting","DeviceCommunicationSetting.FunctionVersionSetting"}
            };
            CopyTarget.DeviceCommunicationSetting o = new CopyTarget.DeviceCommunicationSetting();
            CopyValue Convert = new CopyValue();
            // Must run before the SslProtocolType assignments below, which write into
            // o.SendSetting and o.ReceiveSetting and so rely on this copy having populated them.
            Convert.CopyTo(true, CopyTo, input, o);
            // The input itself must not be null, since its members are read here. A null
            // SendSetting skips the assignment, but a non-null one requires o.SendSetting to be
            // non-null as well.
            if (input.SendSetting != null)
            {
                o.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            if (input.ReceiveSetting != null)
            {
                o.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }
            return o;
        }
    }
}

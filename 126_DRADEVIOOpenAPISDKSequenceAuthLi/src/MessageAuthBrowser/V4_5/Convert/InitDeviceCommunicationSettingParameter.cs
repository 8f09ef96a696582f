/*
 * Converts the SDK's DeviceCommunicationSetting into the message library's type of the same name.
 * SendSetting, ReceiveSetting and FunctionVersionSetting are listed for CopyValue.CopyTo.
 * Afterwards, each present setting's SslProtocolType is assigned directly, so in the result it
 * matches the input's value.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using SEQ = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;
    using MSG = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DeviceCommunicationSettingNS;
    
    
    /// <summary>
    /// DeviceCommunicationSetting のパラメータを変換するクラス
    /// </summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitDeviceCommunicationSettingParameter()
        {
        }
        
        /// <summary>
        /// Sdk 標準 IF 構造を メッセージ構造に変換する
        /// </summary>
        /// <param name="input">Sdk 標準 IF 構造</param>
        /// <returns>DeviceCommunicationSetting メッセージ構造</returns>
        public static MSG.DeviceCommunicationSetting ToMessage(SEQ.DeviceCommunicationSetting input)
        {
            string[,] copyKeyList;
            MSG.DeviceCommunicationSetting outPut;
            copyKeyList = new string[3, 2];
            copyKeyList[0, 0] = "DeviceCommunicationSetting.SendSetting";
            copyKeyList[0, 1] = "DeviceCommunicationSetting.SendSetting";
            copyKeyList[1, 0] = "DeviceCommunicationSetting.ReceiveSetting";
            copyKeyList[1, 1] = "DeviceCommunicationSetting.ReceiveSetting";
            copyKeyList[2, 0] = "DeviceCommunicationSetting.FunctionVersionSetting";
            copyKeyList[2, 1] = "DeviceCommunicationSetting.FunctionVersionSetting";
            outPut = new MSG.DeviceCommunicationSetting();
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            // input is dereferenced here, so it must be non-null. A missing SendSetting skips the
            // assignment, while a present one needs outPut.SendSetting to be non-null after the
            // copy.
            if ((input.SendSetting != null)) {
                outPut.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            // The same rule applies to ReceiveSetting, which is checked independently of
            // SendSetting.
            if ((input.ReceiveSetting != null)) {
                outPut.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }
            return outPut;
        }
    }
}

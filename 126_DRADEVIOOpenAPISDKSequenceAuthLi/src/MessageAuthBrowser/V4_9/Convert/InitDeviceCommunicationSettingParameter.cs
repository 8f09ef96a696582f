/*
 * Converts the SDK's DeviceCommunicationSetting into the message-library type of the same name in
 * two steps. First CopyValue.CopyTo copies SendSetting, ReceiveSetting and FunctionVersionSetting
 * per the path table. Then SslProtocolType is assigned by hand on the send and receive settings.
 * Because those assignments come after the copy, they overwrite whatever the copy left in that
 * member.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// 通信設定処理クラス
    /// </summary>
    /// <remarks>
    /// 通信設定処理クラス
    /// </remarks>
    class InitDeviceCommunicationSettingParameter
    {
        #region Constructor
        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public InitDeviceCommunicationSettingParameter()
        {

        }
        #endregion

        #region ToMessage
        /// <summary>
        /// メッセージ変換処理
        /// </summary>
        /// <param name="input">通信設定I/F</param>
        /// <returns>通信設定メッセージ主クラス</returns>
        /// <remarks>
        /// メッセージ変換処理
        /// </remarks>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            String[,] param = new String[,]
            {
                  { "DeviceCommunicationSetting.SendSetting",            "DeviceCommunicationSetting.SendSetting"            }
                , { "DeviceCommunicationSetting.ReceiveSetting",         "DeviceCommunicationSetting.ReceiveSetting"         }
                , { "DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting" }
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting temp
                    = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();

            CopyValue deviceCopy = new CopyValue();
            // The flag is true because the copy runs from the SDK setting into the message-library
            // setting. This copy must run before the SslProtocolType assignments below.
            deviceCopy.CopyTo(true, param, input, temp);

            // When no send setting was given, this check skips the assignment. When one was given,
            // temp.SendSetting must already be non-null after CopyTo, or the next line throws
            // NullReferenceException.
            if (input.SendSetting != null)
            {
                temp.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }

            // The same rule holds for the receive side: the assignment is skipped when the input
            // ReceiveSetting is null, and otherwise temp.ReceiveSetting must have been set by the
            // copy.
            if (input.ReceiveSetting != null)
            {
                temp.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }


            return temp;
        }
        #endregion
    }
}

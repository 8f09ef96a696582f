/*
 * Converts an SDK-side DeviceCommunicationSetting into the library-side type of the same name.
 * CopyValue.CopyTo handles the three listed settings. SslProtocolType on the send and receive
 * settings is then assigned directly, after the copy, so those assignments set the final values of
 * that field.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// CömÞCuÌÝèðKvÆ·éFæÌÌÝèðÏ··éÛÉgpµ½
    /// </summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^
        /// </summary>
        public InitDeviceCommunicationSettingParameter()
        {
        }

        #endregion
        
        #region ³ÁZbsASws

        /// <summary>
        /// VF[P[VwiðC^[tF[XwiÉÏ··é
        /// </summary>
        /// <param name="input">³è</param>
        /// <returns>oè</returns>
        public static MessageAuth4_10Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(DeviceCommunicationSetting input)
        {
            // Three rows, named the same on both sides and distinguished only by namespace.
            string[,] copyInfo =
            {
                {
                    "DeviceCommunicationSetting.SendSetting",
                    "DeviceCommunicationSetting.SendSetting"
                },
                {
                    "DeviceCommunicationSetting.ReceiveSetting",
                    "DeviceCommunicationSetting.ReceiveSetting"
                },
                {
                    "DeviceCommunicationSetting.FunctionVersionSetting",
                    "DeviceCommunicationSetting.FunctionVersionSetting"
                },
            };

            MessageAuth4_10Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting message = new MessageAuth4_10Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            
            CopyValue copyValue = new CopyValue();
            // This call runs before the SslProtocolType lines, so the later direct assignments
            // cannot be overwritten by it.
            copyValue.CopyTo(true, copyInfo, input, message);

            // input is dereferenced here, so a null input throws by this point at the latest. A
            // null SendSetting just skips this step.
            if (input.SendSetting != null)
            {
                // message.SendSetting must be non-null here, or this line throws. Nothing in this
                // method creates it, so it has to come from the constructor or the CopyTo call.
                message.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            // A null ReceiveSetting is skipped the same way as a null SendSetting.
            if (input.ReceiveSetting != null)
            {
                // The same rule applies to message.ReceiveSetting as to SendSetting above.
                message.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }

            return message;
        }
        #endregion
    }
}

/*
 * Builds the version 5.0 message form of a DeviceCommunicationSetting from the SDK form.
 * CopyValue.CopyTo first fills the output from a three-row member-name table. SslProtocolType is
 * then assigned directly on SendSetting and ReceiveSetting. Because those assignments run after
 * the copy, they decide the final SslProtocolType values.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;

using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class InitDeviceCommunicationSettingParameter
	{
		public InitDeviceCommunicationSettingParameter()
		{
		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
		{
			// SendSetting, ReceiveSetting and FunctionVersionSetting are named as whole members,
			// with the same type name in both columns.
			string[,] structMember = new string[,]
			{
				{"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
				{"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
				{"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
			CopyValue copy = new CopyValue();
			copy.CopyTo(true, structMember,input, output);

			// The null check keeps a null input SendSetting from being dereferenced. This line
			// still relies on output.SendSetting being non-null after the copy.
			if (input.SendSetting != null) {
				output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
			}
			// Same pattern for ReceiveSetting: skipped when the input's is null, and
			// output.ReceiveSetting must already exist.
			if (input.ReceiveSetting != null) {
				output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
			}

			return output;
		}
	}
}

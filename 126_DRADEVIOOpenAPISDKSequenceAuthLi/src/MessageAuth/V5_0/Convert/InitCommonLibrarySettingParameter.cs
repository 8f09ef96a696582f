/*
 * Builds the version 5.0 message form of a CommonLibrarySetting from the SDK form by copying
 * LogInfo and CheckDataInfo through CopyValue.CopyTo into a new object.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;

using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.CommonLibrarySettingNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class InitCommonLibrarySettingParameter
	{
		public InitCommonLibrarySettingParameter()
		{
		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
		{
			// Both columns carry the same type name because the two CommonLibrarySetting types
			// differ only by namespace.
			string[,] structMember = new string[,]
			{
				{"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
				{"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();
			CopyValue copy = new CopyValue();
			// True, as the output is the message type named in the first column.
			copy.CopyTo(true, structMember,input, output);

			return output;
		}
	}
}

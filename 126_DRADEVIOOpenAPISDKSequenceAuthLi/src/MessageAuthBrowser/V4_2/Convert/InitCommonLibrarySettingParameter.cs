/*
 * Copies the common library settings, LogInfo and CheckDataInfo, from the sequence-auth settings
 * type into the same-named browser-library type through CopyValue.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.CommonLibrarySettingNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToMessage を定義するクラス @]
	/// </summary>
    internal class InitCommonLibrarySettingParameter
    {
	
        /// <summary>
        /// 空のコンストラクタです。
        /// </summary>
		public InitCommonLibrarySettingParameter()
		{
		}

        /// <summary>
        /// [@ CommonLibrarySettingからCommonLibrarySettingへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
		public static CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
		{
            // Both columns read the same because the two types share the class name
            // CommonLibrarySetting. They differ only by namespace, which the method signature
            // fixes.
            string[,] array = new string[,]
                {
                    { "CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo" }
                    ,{ "CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo" }
                };
            var output = new CommonLibrarySetting();
            var copier = new CopyValue();
            copier.CopyTo(true, array, input, output);
			return output;
		}
    }
}

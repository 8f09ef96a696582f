/*
 * Converts an SDK-side CommonLibrarySetting into the library-side type of the same name by pairing
 * its LogInfo and CheckDataInfo members and passing them to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// CömÞCuÌÝèðKvÆ·éFæÌÌÝèðÏ··éÛÉgpµ½
    /// </summary>
    internal class InitCommonLibrarySettingParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^
        /// </summary>
        public InitCommonLibrarySettingParameter()
        {
        }

        #endregion
        
        #region ³ÁZbsASws

        /// <summary>
        /// VF[P[VwiðC^[tF[XwiÉÏ··é
        /// </summary>
        /// <param name="input">³è</param>
        /// <returns>oè</returns>
        public static MessageAuth4_10Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(CommonLibrarySetting input)
        {
            // Both columns use the bare type name CommonLibrarySetting because the two types share
            // it. Only the namespaces in the method signature tell source and target apart, not
            // these strings.
            string[,] copyInfo =
            {
                {
                    "CommonLibrarySetting.LogInfo",
                    "CommonLibrarySetting.LogInfo"
                },
                {
                    "CommonLibrarySetting.CheckDataInfo",
                    "CommonLibrarySetting.CheckDataInfo"
                },
            };

            // A new library-side object is created on each call.
            MessageAuth4_10Library.IF.CommonLibrarySettingNS.CommonLibrarySetting message = new MessageAuth4_10Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();

            CopyValue copyValue = new CopyValue();

            // The flag is true, the value passed wherever the source is the SDK-side type.
            copyValue.CopyTo(true, copyInfo, input, message);

            return message;
        }
        #endregion
    }
}

/*
 * Builds the message-library CommonLibrarySetting from the sequence-auth CommonLibrarySetting by
 * copying LogInfo and CheckDataInfo into a new instance through CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DIF = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.CommonLibrarySettingNS;
using DSQLIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    class InitCommonLibrarySettingParameter
    {
        /// <summary>
        /// Unlike the event converters, this constructor is public, although ToMessage is static
        /// and needs no instance.
        /// </summary>
        public InitCommonLibrarySettingParameter(){}

        public static DIF.CommonLibrarySetting ToMessage(
            DSQLIF.CommonLibrarySetting input)
        {
            // Both columns read the same because the two types share a name across their
            // namespaces.
            string[,] copyTargetList = new string[,]
            {
                {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}
            };
            
            DIF.CommonLibrarySetting output = new DIF.CommonLibrarySetting();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, copyTargetList, input, output);

            return output;
        }
    }
}

/*
 * Copies the sequence library's CommonLibrarySetting into the message library's class of the same
 * name. The aliases IF_MessageAuth and IF_SequenceAuth tell the two types apart.
 */
using System;
using System.Collections.Generic;
/**
 * @file InitCommonLibrarySettingParameter.cs
 * @brief uProtocol: 5.0 InitParameterÇÃçÌèúÇÃÇΩÇﬂÇÃInitCommonLibrarySettingParameterÉNÉâÉX
 * @date 2017/09/08 V5.0Ç…ëŒâûÇµÇΩÇÃÇ≈êVãKçÏê¨
 **/
using IF_MessageAuth = DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF;
using IF_SequenceAuth = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol 5.0 InitParameterÇÃçÌèúÇÃÇΩÇﬂÇÃInitCommonLibrarySettingParameterÉNÉâÉX
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class InitCommonLibrarySettingParameter
    {
        /// <summary>
        /// The constructor is public, but ToMessage is static and needs no instance.
        /// </summary>
        public InitCommonLibrarySettingParameter() { }

        public static IF_MessageAuth.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(IF_SequenceAuth.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Both columns begin with the same type name because the two classes share a simple
            // name. LogInfo and CheckDataInfo are the only settings mapped.
            string[,] names = {
                {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"},
            };

            // V5.0
            var output = new IF_MessageAuth.CommonLibrarySettingNS.CommonLibrarySetting();
            (new CopyValue()).CopyTo(true, names, input, output);
            // The copy runs with true, matching output into the message-library type.
            return output;
        }
    }


}

/*
 * Converts a GetUserProperties request from the SDK-side model into the MessageAuth 4.13 library
 * model, and the library's response back into the SDK-side model. Each direction builds a
 * two-column table of "Type.Property" name pairs. It passes that table, the input and a new output
 * object to CopyValue.CopyTo, which does the copying. The two methods share no state.
 */
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    internal class GetUserPropertiesParameter
    {
        /// <summary>
        /// The private constructor stops the class from being instantiated, so both converters are
        /// called statically.
        /// </summary>
        private GetUserPropertiesParameter()
        {
        }

        #region IF(External <-> Internal) using ForCompatibility SDK
        /**
        * @brief Schema入力モデルからSchema出力モデルに変換する
        *
        * @param  ReqGetUserProperties Schema入力モデル
        * @return AppReqExtGetUserProperties Schema出力モデル
        */
        public static DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties ToReqMessage(IF.ReqGetUserPropertiesNS.ReqGetUserProperties input)
        {
            // Column 0 names the library-side property and column 1 the SDK-side one. The response
            // table below keeps this column order even though its copy runs the other way.
            string[,] keyPairArray =
            {
                { "AppReqExtGetUserProperties.GetDetailType", "ReqGetUserProperties.GetDetailType" },
                { "AppReqExtGetUserProperties.EachUserAcquisitionDetail", "ReqGetUserProperties.EachUserAcquisitionDetail" },
                { "AppReqExtGetUserProperties.EachAttributeAcquisitionDetail", "ReqGetUserProperties.EachAttributeAcquisitionDetail" }
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties output =
                new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties();
            // The first argument is true here and false in ToResSdkIF, so the flag differs by
            // direction along with the source and target types.
            new CopyValue().CopyTo(true, keyPairArray, input, output);
            return output;
        }

        /**
         * @brief Schema入力モデルからSchema出力モデルに変換する
         *
         * @param  AppResExtGetUserProperties Schema出力モデル
         * @return ResGetUserProperties Schema入力モデル
         */
        public static IF.ResGetUserPropertiesNS.ResGetUserProperties ToResSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties input)
        {
            // Has the same three fields as the request table plus Result, which only the response
            // carries.
            string[,] keyPairArray =
            {
                { "AppResExtGetUserProperties.Result", "ResGetUserProperties.Result" },
                { "AppResExtGetUserProperties.GetDetailType", "ResGetUserProperties.GetDetailType" },
                { "AppResExtGetUserProperties.EachUserAcquisitionDetail", "ResGetUserProperties.EachUserAcquisitionDetail" },
                { "AppResExtGetUserProperties.EachAttributeAcquisitionDetail", "ResGetUserProperties.EachAttributeAcquisitionDetail" }
            };

            IF.ResGetUserPropertiesNS.ResGetUserProperties output = new IF.ResGetUserPropertiesNS.ResGetUserProperties();
            new CopyValue().CopyTo(false, keyPairArray, input, output);
            return output;
        }
        #endregion
    }

    /// <summary>
    /// Holds two strings, the same shape as one row of the key pair tables above.
    /// </summary>
    internal struct KeyPair
    {
        public string Key1;
        public string Key2;
        public KeyPair(string key1, string key2)
        {
            Key1 = key1;
            Key2 = key2;
        }
    }
}

/*
 * Converts the user-properties query, which runs in the opposite direction to the event classes in
 * this folder. ToReqMessage maps the SequenceAuth ReqGetUserProperties into an outgoing
 * AppReqExtGetUserProperties message. ToResSdkIF maps the AppResExtGetUserProperties answer back
 * into a ResGetUserProperties. Both create a new target and pass CopyValue.CopyTo a table of
 * property-name pairs. Here the request table is output-first with true, and the response table is
 * input-first with false. The private constructor restricts use to the static methods.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// ユーザプロパティ取得リクエストAPIのパラメータ
    /// </summary>
    internal class GetUserPropertiesParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private GetUserPropertiesParameter()
        {
        }

        /// <summary>
        /// SDKAPIパラメータ型からMessageAPIパラメータ型に変換
        /// </summary>
        /// <param name="input">SDKAPIパラメータ型</param>
        /// <returns>MessageAPIパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties ToReqMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties();
            // 変換テーブル
            var convertList = new string[,]
            {
                // output                                                        input
                {"AppReqExtGetUserProperties.GetDetailType", "ReqGetUserProperties.GetDetailType"},
                {"AppReqExtGetUserProperties.EachUserAcquisitionDetail",    "ReqGetUserProperties.EachUserAcquisitionDetail"},
                {"AppReqExtGetUserProperties.EachAttributeAcquisitionDetail", "ReqGetUserProperties.EachAttributeAcquisitionDetail"}
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // GetDetailType and the two acquisition-detail properties are mapped by name into the
            // new AppReqExtGetUserProperties, which is returned. The first column holds the output
            // type here, matching the true flag.
            return output;
        }

        /// <summary>
        /// MessageAPIパラメータ型からSDKAPIパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>SDKAPIパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties ToResSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties();
            // 変換テーブル
            var convertList = new string[,]
            {
                //  input                                                    output
                {"AppResExtGetUserProperties.Result",                     "ResGetUserProperties.Result"},
                {"AppResExtGetUserProperties.GetDetailType",              "ResGetUserProperties.GetDetailType"},
                {"AppResExtGetUserProperties.EachUserAcquisitionDetail",  "ResGetUserProperties.EachUserAcquisitionDetail"},
                {"AppResExtGetUserProperties.EachAttributeAcquisitionDetail", "ResGetUserProperties.EachAttributeAcquisitionDetail"}
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // The response adds Result to the three request properties, so four values are named
            // for the returned ResGetUserProperties. The input type comes first, matching the
            // false flag.
            return output;
        }
    }
}

/*
 * Converts the get-user-properties exchange in the opposite direction to the event converters.
 * ToReqMessage turns an SDK ReqGetUserProperties into an AppReqExtGetUserProperties message, and
 * ToResSdkIF turns the AppResExtGetUserProperties reply back into a ResGetUserProperties. Both
 * still use a member-path table and CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region APP用

    internal class GetUserPropertiesParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private GetUserPropertiesParameter() { }

        public static MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties ToReqMessage(IF.ReqGetUserPropertiesNS.ReqGetUserProperties input)
        {
            // Three pairs: GetDetailType, EachUserAcquisitionDetail and
            // EachAttributeAcquisitionDetail. Column one holds the message-type path, as in the
            // event converters.
            string[,] names = new string[,]{
                {"AppReqExtGetUserProperties.GetDetailType", "ReqGetUserProperties.GetDetailType"}
                ,{"AppReqExtGetUserProperties.EachUserAcquisitionDetail", "ReqGetUserProperties.EachUserAcquisitionDetail"}
                ,{"AppReqExtGetUserProperties.EachAttributeAcquisitionDetail", "ReqGetUserProperties.EachAttributeAcquisitionDetail"}
            };
            // 処理記述
            MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties output
                = new MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties();
            // True is passed here because the target is the message type, even though this is the
            // request direction.
            new CopyValue().CopyTo(true, names, input, output);
            return output;
        }

        public static IF.ResGetUserPropertiesNS.ResGetUserProperties ToResSdkIF(MessageAuthBrowser5_0Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties input)
        {
            // The reply repeats the three request members and adds Result.
            string[,] names = new string[,]{
                {"AppResExtGetUserProperties.Result", "ResGetUserProperties.Result"}
                ,{"AppResExtGetUserProperties.GetDetailType", "ResGetUserProperties.GetDetailType"}
                ,{"AppResExtGetUserProperties.EachUserAcquisitionDetail", "ResGetUserProperties.EachUserAcquisitionDetail"}
                ,{"AppResExtGetUserProperties.EachAttributeAcquisitionDetail", "ResGetUserProperties.EachAttributeAcquisitionDetail"}
            };
            // 処理記述
            IF.ResGetUserPropertiesNS.ResGetUserProperties output = new IF.ResGetUserPropertiesNS.ResGetUserProperties();
            // False is passed because the target is the SDK type. As elsewhere, the flag follows
            // the target type rather than whether the object is a request or a response.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }

    }
    #endregion
}

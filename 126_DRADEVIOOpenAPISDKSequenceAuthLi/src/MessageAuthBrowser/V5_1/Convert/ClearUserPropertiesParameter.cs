/*
 * Converts a ReqClearUserProperties into a new AppReqExtClearUserProperties. It lists six property
 * pairs as "TypeName.PropertyName" strings, with the target name in column 0 and the source name
 * in column 1. It then passes that table, the input and the new target object to CopyValue.CopyTo
 * and returns the target.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS;

 namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class ClearUserPropertiesParameter
    {
        /// <summary>
        /// Private, so nothing outside the class can create an instance and the class is used only
        /// through its static ToReqMessage.
        /// </summary>
        private ClearUserPropertiesParameter()
        {
        }
        /// <summary>     
        /// reqClearUserProperties[] -> appReqExtClearUserProperties
        /// 
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties ToReqMessage(ReqClearUserProperties input)
        {
            // 読み替え
            string[,] kPair = new string[6, 2] {
                {nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties)+"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties.      User                                           ), nameof(ReqClearUserProperties)+"."+nameof(ReqClearUserProperties.User                                 )},
                {nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties)+"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties.      UserList                                       ), nameof(ReqClearUserProperties)+"."+nameof(ReqClearUserProperties.UserList                             )},
                {nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties)+"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties.       ClearAllProperties                                            ), nameof(ReqClearUserProperties)+"."+nameof(ReqClearUserProperties.ClearAllProperties                    )},
                {nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties)+"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties.       BoxProcessing                                             ), nameof(ReqClearUserProperties)+"."+nameof(ReqClearUserProperties.BoxProcessing                        )},
                {nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties)+"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties.       CacheProcessing                                           ), nameof(ReqClearUserProperties)+"."+nameof(ReqClearUserProperties.CacheProcessing                      )},
                {nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties)+"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties.ProcessResultNotifyInformation )    , nameof(ReqClearUserProperties)+"."+nameof(ReqClearUserProperties.ProcessResultNotifyInformation)}
            };

            // The table is declared as [6, 2], so adding a property pair means raising the row
            // count as well as adding the row, or the array initializer will not compile. A new
            // target is made on every call, so repeated conversions never share an output object.
            var output = new MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties();
            // The last row pairs "AppReqExtClearUserProperties.ProcessResultNotifyInformation"
            // with "ReqClearUserProperties.ProcessResultNotifyInformation". The other rows follow
            // the same target-then-source order.
            new CopyValue().CopyTo(true, kPair, input, output);
            // Returns the same object that CopyTo received as its target.
            return output;
        }
    }
}

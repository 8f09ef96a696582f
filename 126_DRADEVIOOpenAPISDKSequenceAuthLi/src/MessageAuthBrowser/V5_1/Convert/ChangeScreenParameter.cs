/*
 * Converts a ReqChangeScreen into a new AppReqExtChangeScreen. A four-row table pairs each target
 * property name with its source property name, both written as "TypeName.PropertyName".
 * CopyValue.CopyTo receives that table, the input and the new target, and the target is returned
 * after the call. The private constructor means ToReqMessage is reached only as a static call.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS;


 namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class ChangeScreenParameter
    {
        private ChangeScreenParameter()
        {
        }
        /// <summary>     
        /// reqChangeScreen[] -> appReqExtChangeScreen
        /// 
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen ToReqMessage(ReqChangeScreen input)
        {
            // 読み替え
            string[,] kPair = new string[4, 2] {
				{nameof(MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen)    +"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen.             ApplicationRegistration     ), nameof(ReqChangeScreen)+"."+nameof(ReqChangeScreen.ApplicationRegistration        )},
				{nameof(MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen)    +"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen.             Screen                      ), nameof(ReqChangeScreen)+"."+nameof(ReqChangeScreen.Screen                            )},
				{nameof(MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen)    +"."+    nameof(MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen.             URL                         ), nameof(ReqChangeScreen)+"."+nameof(ReqChangeScreen.URL                               )},
				{nameof(MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen)    +"."+ nameof(MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen.OptionalMessageInfo           ), nameof(ReqChangeScreen)+"."+nameof(ReqChangeScreen.OptionalMessageInfo              )}
            };

            var output = new MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen();
            // nameof yields only the last identifier and ignores the padding spaces inside its
            // parentheses. So the first row reads "AppReqExtChangeScreen.ApplicationRegistration"
            // paired with "ReqChangeScreen.ApplicationRegistration". The request-direction
            // converters in this folder pass true here, and the response converters pass false.
            new CopyValue().CopyTo(true, kPair, input, output);
            return output;
        }
    }
}

/*
 * Converts in both directions for closing the cost-center reset screen. ToReqMessage turns the SDK
 * request into an outgoing AppReqExtCloseCostCenterResetScreen, and ToResSdkIF turns an incoming
 * AppResExtCloseCostCenterResetScreen into the SDK's ResCloseCostCenterResetScreen. Each method
 * names one property pair in a one-row table and hands it to CopyValue.CopyTo. It passes true in
 * the request direction and false in the response direction.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResCloseCostCenterResetScreenNS;


 namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class CloseCostCenterResetScreenParameter
    {
        private CloseCostCenterResetScreenParameter()
        {
        }
        /// <summary>     
        /// reqCloseCostCenterResetScreen -> appReqExtCloseCostCenterResetScreen
        /// 
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen ToReqMessage(ReqCloseCostCenterResetScreen input)
        {
            // 読み替え
            string[,] kPair = new string[1, 2] {
				{nameof(MessageAuthBrowser5_1Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen)
                + "."+ nameof(MessageAuthBrowser5_1Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen.ApplicationRegistration)
                ,
                nameof(ReqCloseCostCenterResetScreen)+"."+nameof(ReqCloseCostCenterResetScreen.ApplicationRegistration)}
            };

            var output = new MessageAuthBrowser5_1Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen();
            // Only ApplicationRegistration is paired, as
            // "AppReqExtCloseCostCenterResetScreen.ApplicationRegistration" with
            // "ReqCloseCostCenterResetScreen.ApplicationRegistration".
            new CopyValue().CopyTo(true, kPair, input, output);
            return output;
        }
        
        /// <summary>     
        /// SDK返却方向用: appResExtCloseCostCenterResetScreen -> resCloseCostCenterResetScreen
        /// 
        public static ResCloseCostCenterResetScreen ToResSdkIF(MessageAuthBrowser5_1Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen input)
        {
            // 読み替え
            string[,] kPair = new string[1, 2] {
                {nameof(MessageAuthBrowser5_1Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen)+"."+ nameof(MessageAuthBrowser5_1Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen.Result), nameof(ResCloseCostCenterResetScreen)+"."+nameof(ResCloseCostCenterResetScreen.Result)}
            };

            var output = new ResCloseCostCenterResetScreen();
            // Column 0 still holds the message-library name and column 1 the SDK name. Here,
            // though, the source is the column-0 type, the reverse of ToReqMessage, and false is
            // passed where ToReqMessage passes true.
            new CopyValue().CopyTo(false, kPair, input, output);
            return output;
        }
    }
}

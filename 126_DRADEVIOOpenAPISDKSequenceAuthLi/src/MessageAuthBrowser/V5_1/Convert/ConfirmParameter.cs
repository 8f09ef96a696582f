/*
 * Converts confirm messages both ways: ToReqMessage builds an AppReqExtConfirm from a ReqConfirm,
 * and ToResSdkIF builds a ResConfirm from an AppResExtConfirm. Both write their property pairs as
 * name strings, message-library name first and SDK name second. Each passes them to
 * CopyValue.CopyTo with the input and a newly created target, using true on the request side and
 * false on the response side.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS;

 namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class ConfirmParameter
    {
        private ConfirmParameter()
        {
        }
        /// <summary>     
        /// reqConfirm[] -> appReqExtConfirm
        /// 
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm ToReqMessage(ReqConfirm input)
        {
            // 読み替え
            string[,] kPair = new string[3, 2] {
				{nameof(MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm)+ "."+ nameof(MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm.Session               ), nameof(ReqConfirm)+"."+nameof(ReqConfirm.Session                       )},
				{nameof(MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm)+ "."+ nameof(MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm.ApplicationRegistration), nameof(ReqConfirm)+"."+nameof(ReqConfirm.ApplicationRegistration)},
				{nameof(MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm)+ "."+ nameof(MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm.Item                  ), nameof(IF.ReqConfirmNS) + "."+ nameof(ReqConfirm.Item)}
            };

            var output = new MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm();
            // Three pairs are named: Session, ApplicationRegistration and Item. Carrying any
            // further request data needs a new row and a larger first dimension than 3.
            new CopyValue().CopyTo(true, kPair, input, output);
            return output;
        }

        /// <summary>     
        /// SDK返却方向用: appResExtConfirm -> confirm[]
        /// 
        public static ResConfirm ToResSdkIF(MessageAuthBrowser5_1Library.IF.AppResExtConfirmNS.AppResExtConfirm input)
        {
            // 読み替え
            string[,] kPair = new string[2, 2] {
                {nameof(MessageAuthBrowser5_1Library.IF.AppResExtConfirmNS.AppResExtConfirm) + "."+ nameof(MessageAuthBrowser5_1Library.IF.AppResExtConfirmNS.AppResExtConfirm.Result), nameof(ResConfirm)+"."+nameof(ResConfirm.Result)},
                {nameof(MessageAuthBrowser5_1Library.IF.AppResExtConfirmNS.AppResExtConfirm) + "."+ nameof(MessageAuthBrowser5_1Library.IF.AppResExtConfirmNS.AppResExtConfirm.Item  ), nameof(ResConfirm)+"."+nameof(ResConfirm.Item)}
            };

            var output = new ResConfirm();
            // Two pairs are named, Result and Item, in the same column order as ToReqMessage. The
            // data now moves from the column-0 type to the column-1 type, and false is passed
            // where ToReqMessage passes true.
            new CopyValue().CopyTo(false, kPair, input, output);
            return output;
        }
    }
}

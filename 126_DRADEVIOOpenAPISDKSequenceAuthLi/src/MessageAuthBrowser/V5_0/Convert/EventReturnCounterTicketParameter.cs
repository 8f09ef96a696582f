/*
 * Converts the counter-ticket return exchange. ToResMessage maps a ResReturnCounterTicket result
 * onto a DevResExtReturnCounterTicket reply, and ToReqSdkIF maps a DevReqExtReturnCounterTicket
 * request onto a ReqReturnCounterTicket. Both build a table of same-named member paths, create the
 * target and pass both to CopyValue.CopyTo with the input.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevReqExtReturnCounterTicket

    internal class EventReturnCounterTicketParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventReturnCounterTicketParameter() { }

        public static MessageAuthBrowser5_0Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(IF.ResReturnCounterTicketNS.ResReturnCounterTicket input)
        {
            // The reply carries User as well as Result, with User listed first. Column one still
            // holds the message-type path.
            string[,] names = new string[,]{
                {"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"}
                ,{"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"}
            };
            // 処理記述
            MessageAuthBrowser5_0Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket output
                = new MessageAuthBrowser5_0Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
            // True is passed because the target is the message type.
            new CopyValue().CopyTo(true, names, input, output);
            return output;
        }

        public static IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
        {
            // Six pairs. NotifyCounterID, CounterTicket and CostCenterID are specific to this
            // request; NotifyCounterID and CostCenterID also appear in the counter-notification
            // request.
            string[,] names = new string[,]{
                {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"}
                ,{"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"}
                ,{"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"}
                ,{"DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID"}
                ,{"DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket"}
                ,{"DevReqExtReturnCounterTicket.CostCenterID", "ReqReturnCounterTicket.CostCenterID"}
            };
            // 処理記述
            IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket output = new IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();
            // False is passed because the target is the SDK request type.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }
    }
    #endregion
}

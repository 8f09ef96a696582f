/*
 * Converts counter-ticket return data between the SequenceAuthLibrary and message-library types.
 * ToResMessage maps the library response to the message response, and ToReqSdkIF maps the incoming
 * message request to the library request. Each method builds a member-pair table, creates an empty
 * target and passes both, with the input, to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevResExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// カウンタチケット返却
    /// </summary>
    internal class EventReturnCounterTicketParameter
    {
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private EventReturnCounterTicketParameter() { }
        
        /// <summary>
        /// ResReturnCounterTicketからDevResExtReturnCounterTicketへの変換
        /// </summary>
        /// <param name="input">ResReturnCounterTicket</param>
        /// <returns>DevResExtReturnCounterTicket</returns>
        public static DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            // The rows list User before Result, and the first column names the message-library
            // member even though that type is the target here.
            string[,] CopyTarget = new string[, ]{
                {"DevResExtReturnCounterTicket.User","ResReturnCounterTicket.User"}, 
                {"DevResExtReturnCounterTicket.Result","ResReturnCounterTicket.Result"}
            };
            DevResExtReturnCounterTicket o = new DevResExtReturnCounterTicket();
            CopyValue Convert = new CopyValue();
            // Passes true, like the other conversions whose target is a message-library type.
            Convert.CopyTo(true,CopyTarget, input, o);
            return o;
        }
        
        /// <summary>
        /// DevReqExtReturnCounterTicketからReqReturnCounterTicketへの変換
        /// </summary>
        /// <param name="input">DevReqExtReturnCounterTicket</param>
        /// <returns>ReqReturnCounterTicket</returns>
        public static ReqReturnCounterTicket ToReqSdkIF(DevReqExtReturnCounterTicket input)
        {
            // Besides ApplicationRegistration, DeviceInformation and User, the table names
            // NotifyCounterID and CounterTicket; NotifyCounterID also appears in the
            // counter-notification request table.
            string[,] CopyTarget = new string[, ]{
                {"DevReqExtReturnCounterTicket.ApplicationRegistration","ReqReturnCounterTicket.ApplicationRegistration"}, 
                {"DevReqExtReturnCounterTicket.DeviceInformation","ReqReturnCounterTicket.DeviceInformation"}, 
                {"DevReqExtReturnCounterTicket.User","ReqReturnCounterTicket.User"}, 
                {"DevReqExtReturnCounterTicket.NotifyCounterID","ReqReturnCounterTicket.NotifyCounterID"}, 
                {"DevReqExtReturnCounterTicket.CounterTicket","ReqReturnCounterTicket.CounterTicket"}
            };
            ReqReturnCounterTicket i = new ReqReturnCounterTicket();
            CopyValue Convert = new CopyValue();
            // Passes false, like the other conversions whose input is a message-library type.
            Convert.CopyTo(false, CopyTarget, input, i);
            return i;
        }
    }
}

/*
 * Maps ReturnCounterTicket messages in both directions with CopyValue name tables. The device
 * request becomes the library's ReqReturnCounterTicket, and the library's ResReturnCounterTicket
 * becomes the device response. Every call builds its own table and output object.
 */
using System;
using System.Collections.Generic;
/**
 * @file EventReturnCounterTicketParameter.cs
 * @brief uProtocol: 5.1 EventParameter: ReturnCounterTicket class file
 * @date 2017/04/01 New Create for V5.0
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtReturnCounterTicketNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: ReturnCounterTicket Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventReturnCounterTicketParameter
 *  @brief class of parameter for ReturnCounterTicket processing
 *  @date 2016/06/17 new create
 **/
    class EventReturnCounterTicketParameter
    {
        /// <summary>
        /// The private constructor leaves the two static methods as the class's whole surface.
        /// </summary>
        private EventReturnCounterTicketParameter() { }      // V5.0
        /// <summary>
        /// Copies User as well as Result back, so the device response carries the user next to the
        /// outcome.
        /// </summary>
        public static DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            // V5.0 CopyValueÇégópÇµÇΩèëÇ´ï˚Ç…ïœçX
            string[,] names = {
                {"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"},
                {"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"},
            };
            DevResExtReturnCounterTicket output = new DevResExtReturnCounterTicket();
            (new CopyValue()).CopyTo(true, names, input, output);
            return output;
        }
        /// <summary>
        /// Besides the usual identity fields, the table carries NotifyCounterID and CounterTicket,
        /// which tie the returned ticket to an earlier counter notification.
        /// </summary>
        public static ReqReturnCounterTicket ToReqSdkIF(DevReqExtReturnCounterTicket input)
        {
            // V5.0 CopyValueÇégópÇµÇΩèëÇ´ï˚Ç…ïœçX
            string[,] names = {
                {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
                {"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
                {"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"},
                {"DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID"},
                {"DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket"},
            };
            ReqReturnCounterTicket output = new ReqReturnCounterTicket();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }
    }
}

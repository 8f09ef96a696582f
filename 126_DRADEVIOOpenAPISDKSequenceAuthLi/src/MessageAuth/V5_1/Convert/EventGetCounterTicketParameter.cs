/*
 * Converts the get-counter-ticket exchange in both directions. ToResMessage fills a
 * DevResExtGetCounterTicket from the sequence layer's ResGetCounterTicket, passing true to
 * CopyValue.CopyTo. ToReqSdkIF fills a ReqGetCounterTicket from an incoming
 * DevReqExtGetCounterTicket, passing false. Neither method keeps state, and each target starts as
 * a new default object.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventGetCounterTicketParameter
    {
        private EventGetCounterTicketParameter()
        {        
        }
        /// <summary>
        /// SequenceLayerのgetcountertickit応答モデルからMessageに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {
            // Three response rows: Result, User and CounterTicket. The left column is the message
            // type being filled.
            string[,] convertStructList = { { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" }
                                          , { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" }
                                          , { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" }
            };
            DevResExtGetCounterTicket output = new DevResExtGetCounterTicket();
            new CopyValue().CopyTo(true, convertStructList, input, output);
            return output;
        }
        /// <summary>
        /// Messageをシーケンスレイヤのgetcouter要求モデルに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {
            // ReqestCounterInfo is spelled this way on both sides. Since the paths are strings,
            // correcting the spelling in a property name means editing both entries of this row to
            // the same text.
            string[,] convertStructList = { { "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" }
                                          , { "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" }
                                          , { "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" }
                                          , { "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" }

                                          , { "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" }
            };

            ReqGetCounterTicket output = new ReqGetCounterTicket();
            // false, because the input is the left-column message type.
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }

    }
}

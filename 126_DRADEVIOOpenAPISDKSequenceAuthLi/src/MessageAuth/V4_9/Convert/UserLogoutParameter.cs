/*
 * Turns a ReqUserLogout input into a new logout request message by passing both objects and a
 * table of field paths to CopyValue.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;

using MessageReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    class UserLogoutParameter
    {
        /// <summary>
        /// The private constructor blocks instances, so the class is used only through its static
        /// method.
        /// </summary>
        private UserLogoutParameter() { }

        public static MessageReq ToReqMessage(ReqUserLogout input)
        {
            // Each row pairs a message field path with an input field path; only
            // ApplicationRegistration is listed.
            string[,] CopyFrom =
            {
                {
                    "AppReqExtUserLogout.ApplicationRegistration",
                    "ReqUserLogout.ApplicationRegistration",
                }
            };
            MessageReq output = new MessageReq();
            // Copy
            new CopyValue().CopyTo(true, CopyFrom, input, output);
            return output;
        }
    }
}

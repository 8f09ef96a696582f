/*
 * Builds a new AppReqExtUserLogout message from a ReqUserLogout request by copying its
 * ApplicationRegistration value through a path-mapping table that CopyValue applies.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    class UserLogoutParameter
    {
        private UserLogoutParameter() { }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(
            ReqUserLogout input)
        {
            // Each row pairs a path on the output message with the path on the input request that
            // fills it.
            var copyTable = new string[,]
            {
                { "AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration" },
            };
            var output = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();
            new CopyValue().CopyTo(true, copyTable, input, output);
            return output;
        }
    }
}

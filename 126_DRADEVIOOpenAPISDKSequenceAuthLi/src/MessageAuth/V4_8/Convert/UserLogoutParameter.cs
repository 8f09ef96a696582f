/*
 * Converts the library's ReqUserLogout into the app-side AppReqExtUserLogout message. Only
 * ApplicationRegistration is named in its one-row table for CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtUserLogoutNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class UserLogoutParameter
    {
        private UserLogoutParameter()
        {
        }

        public static AppReqExtUserLogout ToReqMessage( ReqIF.ReqUserLogout input)
        {
            string[,] svPropTable = new string[,]
            {
                {"AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration"},
            };

            AppReqExtUserLogout ret = new AppReqExtUserLogout();
            // The flag is true, with the input being the library request named in the second
            // column.
            new CopyValue().CopyTo( true, svPropTable, input, ret );

            return ret;
        }
    }
}

/*
 * Converts a user logout request into a new message-library logout request, copying only the
 * application registration with the same table-driven CopyValue call.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    internal class UserLogoutParameter
    {

        /// <summary>
        /// The private constructor keeps the class static-only.
        /// </summary>
        private UserLogoutParameter()
        {

        }

        public static DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout input)
        {
            // The table has a single row, so this is the only pairing passed to CopyTo.
            string[,] copyList = new string[,] {
                {"AppReqExtUserLogout.ApplicationRegistration","ReqUserLogout.ApplicationRegistration"},
                };

            DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ret = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();

            new CopyValue().CopyTo(true, copyList, input, ret);

            return ret;
        }
    }
}

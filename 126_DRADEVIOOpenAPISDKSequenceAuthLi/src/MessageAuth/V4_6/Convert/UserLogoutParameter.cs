/*
 * Converts an SDK user-logout request into the application request message, copying only
 * ApplicationRegistration.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.AppReqExtUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class UserLogoutParameter
    {
        private UserLogoutParameter()
        {
        }

        public static AppReqExtUserLogout ToReqMessage(ReqUserLogout input)
        {
            // The first column names the output message type, which goes with the true flag.
            string[,] copyNames = new string[1, 2] { { "AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration" } };
            AppReqExtUserLogout rc = new AppReqExtUserLogout();
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }
    }
}

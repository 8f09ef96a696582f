namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.AppReqExtUserLogoutNS;

    internal class UserLogoutParameter
    {
        private UserLogoutParameter()
        {

        }
        public static AppReqExtUserLogout ToReqMessage(ReqUserLogout input)
        {
            AppReqExtUserLogout returnParameter = new AppReqExtUserLogout();

            // With a single row, ApplicationRegistration is the only member named to CopyTo.
            string[,] arrayReqExtUserLogout = new string[,]
                {
                    {"AppReqExtUserLogout.ApplicationRegistration","ReqUserLogout.ApplicationRegistration"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(true, arrayReqExtUserLogout, input, returnParameter);

            return returnParameter;
        }

    }
}

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyLogoutNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtNotifyLogoutNS;

    internal class EventNotifyLogoutParameter
    {
        private EventNotifyLogoutParameter()
        {

        }
        public static ReqNotifyLogout ToReqSdkIF(DevReqExtNotifyLogout input)
        {
            ReqNotifyLogout returnParameter = new ReqNotifyLogout();

            // Only the three identifying members are mapped for the request:
            // ApplicationRegistration, DeviceInformation and User.
            string[,] arrayReqNotifyLogout = new string[,]
                {
                    {"DevReqExtNotifyLogout.ApplicationRegistration","ReqNotifyLogout.ApplicationRegistration"},
                    {"DevReqExtNotifyLogout.DeviceInformation","ReqNotifyLogout.DeviceInformation"},
                    {"DevReqExtNotifyLogout.User","ReqNotifyLogout.User"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(false, arrayReqNotifyLogout, input, returnParameter);

            return returnParameter;
        }
        public static DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            DevResExtNotifyLogout returnParameter = new DevResExtNotifyLogout();

            // The response carries a single mapped member, Result.
            string[,] arrayDevResExtNotifyLogout = new string[,]
                {
                    {"DevResExtNotifyLogout.Result","ResNotifyLogout.Result"}
                };

            CopyValue cv = new CopyValue();

            // True for the response direction, matching the other ToResMessage methods.
            cv.CopyTo(true, arrayDevResExtNotifyLogout, input, returnParameter);

            return returnParameter;
        }
    }
}

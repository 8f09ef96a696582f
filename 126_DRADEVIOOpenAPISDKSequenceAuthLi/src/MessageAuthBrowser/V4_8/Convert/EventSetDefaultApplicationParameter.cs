namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtSetDefaultApplicationNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtSetDefaultApplicationNS;

    internal class EventSetDefaultApplicationParameter
    {
        private EventSetDefaultApplicationParameter()
        {

        }
        public static ReqSetDefaultApplication ToReqSdkIF(DevReqExtSetDefaultApplication input)
        {
            ReqSetDefaultApplication returnParameter = new ReqSetDefaultApplication();

            // Six rows; Track and Langcode travel with the request alongside
            // DefaultApplicationInfo and the three identifying members.
            string[,] arrayReqSetDefaultApplication = new string[,]
                {
                    {"DevReqExtSetDefaultApplication.ApplicationRegistration","ReqSetDefaultApplication.ApplicationRegistration"},
                    {"DevReqExtSetDefaultApplication.DeviceInformation","ReqSetDefaultApplication.DeviceInformation"},
                    {"DevReqExtSetDefaultApplication.User","ReqSetDefaultApplication.User"},
                    {"DevReqExtSetDefaultApplication.DefaultApplicationInfo","ReqSetDefaultApplication.DefaultApplicationInfo"},
                    {"DevReqExtSetDefaultApplication.Track","ReqSetDefaultApplication.Track"},
                    {"DevReqExtSetDefaultApplication.Langcode","ReqSetDefaultApplication.Langcode"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(false, arrayReqSetDefaultApplication, input, returnParameter);

            return returnParameter;
        }
        public static DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            DevResExtSetDefaultApplication returnParameter = new DevResExtSetDefaultApplication();

            // Result and Message are the two members mapped back to the device response.
            string[,] arrayDevResExtSetDefaultApplication = new string[,]
                {
                    {"DevResExtSetDefaultApplication.Result","ResSetDefaultApplication.Result"},
                    {"DevResExtSetDefaultApplication.Message","ResSetDefaultApplication.Message"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(true, arrayDevResExtSetDefaultApplication, input, returnParameter);

            // The result is returned as CopyTo left it; these methods do not check the copied
            // values.
            return returnParameter;
        }

    }
}

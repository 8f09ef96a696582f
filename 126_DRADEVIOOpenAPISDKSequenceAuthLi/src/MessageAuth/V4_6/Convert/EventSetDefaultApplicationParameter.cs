/*
 * Converts set-default-application messages between device and SDK types. ToReqSdkIF maps six
 * request members into a new SDK request, and ToResMessage maps Result and Message into a new
 * device response. Both methods build their target and pass it to CopyValue with a member-name
 * table.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventSetDefaultApplicationParameter
    {
        private EventSetDefaultApplicationParameter()
        {
        }

        public static ReqSetDefaultApplication ToReqSdkIF(DevReqExtSetDefaultApplication input)
        {
            // Six rows, so the declared size is 6 by 2. Each row names the device member first and
            // the SDK member second.
            string[,] copyNames = new string[6, 2] {
                {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
                {"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"},
                {"DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User"},
                {"DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo"},
                {"DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track"},
                {"DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode"}
            };

            ReqSetDefaultApplication rc = new ReqSetDefaultApplication();
            new CopyValue().CopyTo(false, copyNames, input, rc);
            return rc;
        }

        public static DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            // This response carries a Message member besides Result, unlike the other single-row
            // response tables.
            string[,] copyNames = new string[2, 2] { 
                {"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"},
                {"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"} 
            };

            DevResExtSetDefaultApplication rc = new DevResExtSetDefaultApplication();
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }
    }
}

/*
 * Converts the SetDefaultApplication exchange. ToReqSdkIF maps the device request onto
 * ReqSetDefaultApplication, and ToResMessage maps ResSetDefaultApplication back to the device
 * response. Each method builds a new target and describes its fields as a table of property-name
 * pairs, which CopyValue.CopyTo uses to fill the target. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtSetDefaultApplicationNS;
using AppReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtSetDefaultApplicationNS;
using AppRes = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtSetDefaultApplicationNS;
using DevReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtSetDefaultApplicationNS;
using DevRes = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtSetDefaultApplicationNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using ResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class EventSetDefaultApplicationParameter
    {
        private EventSetDefaultApplicationParameter()
        {
        }

        public static ReqIF.ReqSetDefaultApplication ToReqSdkIF( DevReq.DevReqExtSetDefaultApplication input )
        {
            // Six rows. DefaultApplicationInfo carries the choice being stored, and Track and
            // Langcode travel with the usual registration, device and user data.
            string[,] svPropTable = new string[,]
            {
                {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
                {"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"},
                {"DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User"},
                {"DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo"},
                {"DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track"},
                {"DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode"},
            };

            ReqIF.ReqSetDefaultApplication ret = new ReqIF.ReqSetDefaultApplication();
            // The flag is false, with the device request as the input.
            new CopyValue().CopyTo( false, svPropTable, input, ret );
            return ret;
        }

        public static DevRes.DevResExtSetDefaultApplication ToResMessage( ResIF.ResSetDefaultApplication input )
        {
            // Besides Result, a Message row is copied, so any message text on the library response
            // is passed to the device.
            string[,] svPropTable = new string[,]
            {
                {"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"},
                {"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"},
            };

            DevRes.DevResExtSetDefaultApplication ret = new DevRes.DevResExtSetDefaultApplication();
            // The flag is true, with the library response as the input.
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            return ret;
        }
    }
}

/*
 * Converts the NotifyLogout exchange. ToReqSdkIF maps the device request onto ReqNotifyLogout, and
 * ToResMessage maps ResNotifyLogout back to the device response. Each method builds a new target
 * and passes a small table of property-name pairs to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtNotifyLogoutNS;
using AppReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtNotifyLogoutNS;
using AppRes = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtNotifyLogoutNS;
using DevReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyLogoutNS;
using DevRes = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtNotifyLogoutNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using ResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class EventNotifyLogoutParameter
    {
        private EventNotifyLogoutParameter()
        {
        }

        public static ReqIF.ReqNotifyLogout ToReqSdkIF( DevReq.DevReqExtNotifyLogout input )
        {
            // Three rows (registration, device information and user). Unlike other inbound tables,
            // there is no Track row.
            string[,] svPropTable = new string[,]
            {
                {"DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration"},
                {"DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation"},
                {"DevReqExtNotifyLogout.User", "ReqNotifyLogout.User"},
            };

            ReqIF.ReqNotifyLogout ret = new ReqIF.ReqNotifyLogout();
            // The flag is false, with the device type as the input.
            new CopyValue().CopyTo( false, svPropTable, input, ret );
            return ret;
        }

        public static DevRes.DevResExtNotifyLogout ToResMessage( ResIF.ResNotifyLogout input )
        {
            // The single Result row is the only property named for the device response.
            string[,] svPropTable = new string[,]
            {
                {"DevResExtNotifyLogout.Result", "ResNotifyLogout.Result"},
            };

            DevRes.DevResExtNotifyLogout ret = new DevRes.DevResExtNotifyLogout();
            // The flag is true, with the library response as the input.
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            return ret;
        }
    }
}

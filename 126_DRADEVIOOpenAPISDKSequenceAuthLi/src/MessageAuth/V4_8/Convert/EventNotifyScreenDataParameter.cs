/*
 * Converts the NotifyScreenData exchange. ToReqSdkIF maps the device request onto
 * ReqNotifyScreenData, and ToResMessage maps ResNotifyScreenData back to the device response. Both
 * build a new target and pass a table of property-name pairs to CopyValue.CopyTo. The request
 * carries screen content rather than user data.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtNotifyScreenDataNS;
using AppReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtNotifyScreenDataNS;
using AppRes = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtNotifyScreenDataNS;
using DevReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyScreenDataNS;
using DevRes = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtNotifyScreenDataNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using ResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class EventNotifyScreenDataParameter
    {
        private EventNotifyScreenDataParameter()
        {
        }

        public static ReqIF.ReqNotifyScreenData ToReqSdkIF( DevReq.DevReqExtNotifyScreenData input)
        {
            // Five rows. Screen, ControlValueList and Langcode join registration and device
            // information, and there is no User row, unlike most of the other inbound tables.
            string[,] svPropTable = new string[,]
            {
                {"DevReqExtNotifyScreenData.ApplicationRegistration", "ReqNotifyScreenData.ApplicationRegistration"},
                {"DevReqExtNotifyScreenData.DeviceInformation", "ReqNotifyScreenData.DeviceInformation"},
                {"DevReqExtNotifyScreenData.Screen", "ReqNotifyScreenData.Screen"},
                {"DevReqExtNotifyScreenData.ControlValueList", "ReqNotifyScreenData.ControlValueList"},
                {"DevReqExtNotifyScreenData.Langcode", "ReqNotifyScreenData.Langcode"},
            };

            ReqIF.ReqNotifyScreenData ret = new ReqIF.ReqNotifyScreenData();
            // The flag is false, with the device request as the input.
            new CopyValue().CopyTo( false, svPropTable, input, ret );
            return ret;
        }

        public static DevResExtNotifyScreenData ToResMessage( ResIF.ResNotifyScreenData input)
        {
            // Only Result is named for the device response.
            string[,] svPropTable = new string[,]
            {
                {"DevResExtNotifyScreenData.Result", "ResNotifyScreenData.Result"},
            };

            DevResExtNotifyScreenData ret = new DevResExtNotifyScreenData();
            // The flag is true, with the library response as the input.
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            return ret;
        }
    }
}

/*
 * Converts the GetUserConfiguration exchange in both directions. ToReqSdkIF turns an incoming
 * device request into the sequence library's ReqGetUserConfiguration. ToResMessage turns the
 * library's ResGetUserConfiguration back into the device response. Each method creates an empty
 * target, lists its properties as a table of name pairs and passes the copying to
 * CopyValue.CopyTo. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetUserConfigurationNS;
using AppReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtGetUserConfigurationNS;
using AppRes = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtGetUserConfigurationNS;
using DevReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtGetUserConfigurationNS;
using DevRes = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetUserConfigurationNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using ResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class EventGetUserConfigurationParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventGetUserConfigurationParameter()
        {
        }

        public static ReqIF.ReqGetUserConfiguration ToReqSdkIF( DevReq.DevReqExtGetUserConfiguration input )
        {
            // Each row names a property on the device request (first column) and the matching
            // property on the SDK request (second column). The four rows are registration, device
            // information, user and track.
            string[,] svPropTable = new string[,]
            {
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"},
            };

            ReqIF.ReqGetUserConfiguration ret = new ReqIF.ReqGetUserConfiguration();
            // The flag is false here, as in every shown call whose input type is the one named in
            // the first column.
            new CopyValue().CopyTo( false, svPropTable, input, ret );
            return ret;
        }

        public static DevRes.DevResExtGetUserConfiguration ToResMessage( ResIF.ResGetUserConfiguration input)
        {
            // Three rows copy the result together with the default-application and my-panel data
            // that answer the request.
            string[,] svPropTable = new string[,]
            {
                {"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"},
                {"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"},
            };

            DevRes.DevResExtGetUserConfiguration ret = new DevRes.DevResExtGetUserConfiguration();
            // The flag is true here, as in every shown call whose input type is the one named in
            // the second column.
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            return ret;
        }
    }
}

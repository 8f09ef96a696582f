/*
 * Converts SetDefaultApplication messages between the device-side extended types and the sequence
 * library's types. ToReqSdkIF brings the device request in, and ToResMessage turns the library's
 * answer into the device response. Both fill a newly created target through CopyValue using a
 * table of same-named field pairs.
 */
using System;
using System.Collections.Generic;
/**
 * @file EventSetDefaultApplicationParameter.cs
 * @brief uProtocol: 5.1 EventParameter: SetDefaultApplication class file
 * @date 2017/04/01 New Create for V5.0
 * @date 2018/10/1 Modify for V5.1.1 Myパネル
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtSetDefaultApplicationNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: SetDefaultApplication Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventSetDefaultApplicationParameter
 *  @brief class of parameter for SetDefaultApplication processing
 *  @date 2016/06/17 new create
 **/
    class EventSetDefaultApplicationParameter
    {

        private EventSetDefaultApplicationParameter() { }

        public static ReqSetDefaultApplication ToReqSdkIF(DevReqExtSetDefaultApplication input)
        {
            // Six fields go inward: the three identity fields plus DefaultApplicationInfo, Track
            // and Langcode. A field missing from this table is not part of the conversion.
            string[,] names = {
                {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
                {"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"},
                {"DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User"},
                {"DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo"},
                {"DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track"},
                {"DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode"},
            };
            ReqSetDefaultApplication output = new ReqSetDefaultApplication();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }

        /// <summary>
        /// The response table maps Message as well as Result, so any text the library returns
        /// reaches the device.
        /// </summary>
        public static DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            // V5.0 CopyValueを使用した書き方に変更
            string[,] names = {
                {"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"},
                {"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"},
            };
            DevResExtSetDefaultApplication output = new DevResExtSetDefaultApplication();
            (new CopyValue()).CopyTo(true, names, input, output);
            return output;
        }
    }
}

/*
 * Converts NotifyScreenData traffic between the device's extended message types and the sequence
 * library's types, letting CopyValue fill a new target from a table of paired field names. The
 * request brings screen contents inward: Screen, ControlValueList and Langcode. The response
 * returns only Result.
 */
using System;
using System.Collections.Generic;
/**
 * @file EventNotifyScreenDataParameter.cs
 * @brief uProtocol: 5.1 EventParameter: NotifyScreenData class file
 * @date 2017/04/01 New Create for V5.0
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtNotifyScreenDataNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: NotifyScreenData Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventNotifyScreenDataParameter
 *  @brief class of parameter for NotifyScreenData processing
 *  @date 2016/06/17 new create
 **/
    class EventNotifyScreenDataParameter
    {

        private EventNotifyScreenDataParameter() { }

        public static ReqNotifyScreenData ToReqSdkIF(DevReqExtNotifyScreenData input)
        {
            // Unlike most request tables in these converters, this one has no User row. The screen
            // data is tied only to the application registration and the device information.
            string[,] names = {
                {"DevReqExtNotifyScreenData.ApplicationRegistration", "ReqNotifyScreenData.ApplicationRegistration"},
                {"DevReqExtNotifyScreenData.DeviceInformation", "ReqNotifyScreenData.DeviceInformation"},
                {"DevReqExtNotifyScreenData.Screen", "ReqNotifyScreenData.Screen"},
                {"DevReqExtNotifyScreenData.ControlValueList", "ReqNotifyScreenData.ControlValueList"},
                {"DevReqExtNotifyScreenData.Langcode", "ReqNotifyScreenData.Langcode"},
            };
            ReqNotifyScreenData output = new ReqNotifyScreenData();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }

        public static DevResExtNotifyScreenData ToResMessage(ResNotifyScreenData input)
        {
            // This is a single-row table: only Result is copied back into the device message.
            string[,] names = {
                {"DevResExtNotifyScreenData.Result", "ResNotifyScreenData.Result"},
            };
            DevResExtNotifyScreenData output = new DevResExtNotifyScreenData();
            (new CopyValue()).CopyTo(true, names, input, output);
            return output;
        }
    }
}

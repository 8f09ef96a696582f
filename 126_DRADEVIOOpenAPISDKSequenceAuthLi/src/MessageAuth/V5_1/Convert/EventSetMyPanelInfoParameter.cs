/*
 * Converts SetMyPanelInfo messages. The device request becomes the library request, and the
 * library response becomes the device response, each copied field by field by CopyValue from a
 * table of paired names.
 */
using System;
using System.Collections.Generic;
/**
 * @file EventSetMyPanelInfoParameter.cs
 * @brief uProtocol: 5.1 EventParameter: EventSetMyPanelInfo class file
 * @date 2018/10/1 New Create for V5.1.1 MyPanel
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtSetMyPanelInfoNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: EventSetMyPanelInfo Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventSetMyPanelInfoParameter
 *  @brief class of parameter for SetMyPanelInfo processing
 *  @date 2017/10/01 new create
 **/
    class EventSetMyPanelInfoParameter
    {

        private EventSetMyPanelInfoParameter() { }

        public static ReqSetMyPanelInfo ToReqSdkIF(DevReqExtSetMyPanelInfo input)
        {
            // Carries MyPanelInfo together with Langcode and the identity fields.
            string[,] names = {
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"},
                {"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"},
                {"DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User"},
                {"DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode"},
                {"DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo"},
            };
            ReqSetMyPanelInfo output = new ReqSetMyPanelInfo();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }

        public static DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            // V5.0 CopyValueを使用した書き方に変更
            string[,] names = {
                {"DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result"},
            };
            // Only Result is mapped back, so the device response reports the outcome and nothing
            // more.
            DevResExtSetMyPanelInfo output = new DevResExtSetMyPanelInfo();
            (new CopyValue()).CopyTo(true, names, input, output);
            return output;
        }
    }
}

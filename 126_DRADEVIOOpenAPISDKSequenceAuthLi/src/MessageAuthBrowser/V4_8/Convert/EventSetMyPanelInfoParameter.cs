namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtSetMyPanelInfoNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtSetMyPanelInfoNS;

    internal class EventSetMyPanelInfoParameter
    {
        private EventSetMyPanelInfoParameter()
        {

        }
        public static ReqSetMyPanelInfo ToReqSdkIF(DevReqExtSetMyPanelInfo input)
        {
            ReqSetMyPanelInfo returnParameter = new ReqSetMyPanelInfo();

            // Five rows: the three identifying members plus Langcode and MyPanelInfo.
            string[,] arrayReqSetMyPanelInfo = new string[,]
                {
                    {"DevReqExtSetMyPanelInfo.ApplicationRegistration","ReqSetMyPanelInfo.ApplicationRegistration"},
                    {"DevReqExtSetMyPanelInfo.DeviceInformation","ReqSetMyPanelInfo.DeviceInformation"},
                    {"DevReqExtSetMyPanelInfo.User","ReqSetMyPanelInfo.User"},
                    {"DevReqExtSetMyPanelInfo.Langcode","ReqSetMyPanelInfo.Langcode"},
                    {"DevReqExtSetMyPanelInfo.MyPanelInfo","ReqSetMyPanelInfo.MyPanelInfo"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(false, arrayReqSetMyPanelInfo, input, returnParameter);

            return returnParameter;
        }
        public static DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            DevResExtSetMyPanelInfo returnParameter = new DevResExtSetMyPanelInfo();

            // Only Result is mapped for the response, so any other member of
            // DevResExtSetMyPanelInfo is not named to CopyTo.
            string[,] arrayDevResExtSetMyPanelInfo = new string[,]
                {
                    {"DevResExtSetMyPanelInfo.Result","ResSetMyPanelInfo.Result"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(true, arrayDevResExtSetMyPanelInfo, input, returnParameter);

            return returnParameter;
        }
    }
}

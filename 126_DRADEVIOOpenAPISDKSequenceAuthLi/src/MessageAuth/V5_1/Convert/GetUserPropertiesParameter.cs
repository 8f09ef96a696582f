/*
 * Converts GetUserProperties traffic where the data runs the other way from the device events.
 * ToReqMessage turns the library's request into the outgoing application-side request. ToResSdkIF
 * turns the application-side response back into the library's response. Both methods use the same
 * CopyValue name-table pattern and share no state.
 */
using System;
using System.Collections.Generic;
/**
 * @file GetUserPropertiesParameter.cs
 * @brief uProtocol: 5.1 EventParameter: GetUserProperties class file
 * @date 2017/04/01 New Create for V5.0
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: GetUserProperties Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class GetUserPropertiesParameter
 *  @brief class of parameter for GetUserProperties processing
 *  @date 2016/06/17 new create
 **/
    class GetUserPropertiesParameter
    {

        private GetUserPropertiesParameter() { }
        
        public static AppReqExtGetUserProperties ToReqMessage(ReqGetUserProperties input)
        {
            // Three fields select what is asked for: GetDetailType, EachUserAcquisitionDetail and
            // EachAttributeAcquisitionDetail.
            string[,] names = {
                {"AppReqExtGetUserProperties.GetDetailType", "ReqGetUserProperties.GetDetailType"},
                {"AppReqExtGetUserProperties.EachUserAcquisitionDetail", "ReqGetUserProperties.EachUserAcquisitionDetail"},
                {"AppReqExtGetUserProperties.EachAttributeAcquisitionDetail", "ReqGetUserProperties.EachAttributeAcquisitionDetail"},
            };
            AppReqExtGetUserProperties output = new AppReqExtGetUserProperties();
            (new CopyValue()).CopyTo(true, names, input, output);
            return output;
        }
        public static ResGetUserProperties ToResSdkIF(AppResExtGetUserProperties input)
        {
            // Returns Result plus the same three fields the request sent. The trailing comma
            // inside the first row is legal C# and still leaves two columns.
            string[,] names = {
                {"AppResExtGetUserProperties.Result", "ResGetUserProperties.Result",},
                {"AppResExtGetUserProperties.GetDetailType", "ResGetUserProperties.GetDetailType"},
                {"AppResExtGetUserProperties.EachUserAcquisitionDetail", "ResGetUserProperties.EachUserAcquisitionDetail"},
                {"AppResExtGetUserProperties.EachAttributeAcquisitionDetail", "ResGetUserProperties.EachAttributeAcquisitionDetail"},
            };

            ResGetUserProperties output = new ResGetUserProperties();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }


    }
}

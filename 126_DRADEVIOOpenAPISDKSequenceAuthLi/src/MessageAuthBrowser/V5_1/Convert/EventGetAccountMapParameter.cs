/*
 * Maps account-map requests and responses between message and SDK types. ToReqSdkIF fills a
 * ReqGetAccountMap from six named properties of a DevReqExtGetAccountMap. ToResMessage fills a
 * DevResExtGetAccountMap from three properties of a ResGetAccountMap. Each builds its table per
 * call and passes it, with the input and a new output, to CopyValue.CopyTo, using false for the
 * request direction and true for the response.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetAccountMapNS;

using DevReqExtGetAccountMap = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap;
using DevResExtGetAccountMap = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap;
using ReqGetAccountMap = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap;
using ResGetAccountMap = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS.ResGetAccountMap;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventGetAccountMapParameter
    {
        /// <summary>
        /// The private constructor blocks instantiation; only the static methods are used.
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }

        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {
            // Six rows, including AccountMapType, which also appears in the response table. The
            // property name is the same on both sides of every row.
            string[,] map = new string[,] {
                { "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" },
                { "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" },
                { "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" },
                { "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" },
                { "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" },
                { "DevReqExtGetAccountMap.CostCenterID", "ReqGetAccountMap.CostCenterID" },

            };

            var output = new ReqGetAccountMap();
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }

        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {
            // Result, AccountMapType and AccountMap are the only response properties listed. The
            // SDK type sits in the second column even though it is the input here.
            string[,] map = new string[,] {
                { "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" },
                { "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" },
                { "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" },

            };

            var output = new DevResExtGetAccountMap();
            // true pairs with this table layout, where the first column names the output.
            new CopyValue().CopyTo(true, map, input, output);
            return output;
        }
    }
}

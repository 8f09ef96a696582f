using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Converts the account-map request and response between the device message and the SDK form.
    /// </summary>
    class EventGetAccountMapParameter
    {
        /// <summary>
        /// The private constructor blocks instances; only the static converters are used.
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }
        /// <summary>
        /// Convert from (Dev Req Ext Get Account Map) to (Req Get Account Map)
        /// </summary>
        /// <param name="input">Dev Req Ext Get Account Map</param>
        /// <returns>Req Get Account Map</returns>
        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {
            // AccountMapType appears in both the request and the response table, so renaming it
            // means editing both tables. The strings are not checked by the compiler.
            string[,] copyItems = new string[,]{

                {"DevReqExtGetAccountMap.ApplicationRegistration","ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation","ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User","ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType","ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest","ReqGetAccountMap.FaxMapRequest"},
                {"DevReqExtGetAccountMap.CostCenterID","ReqGetAccountMap.CostCenterID"}

            };

            // Built new on each call; fields with no row keep their default values. The false flag
            // is used for message to SDK.
            ReqGetAccountMap output = new ReqGetAccountMap();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }

        /// <summary>
        /// Convert from (Res SDk Get Account Map) to (Res Message Get Account Map)
        /// </summary>
        /// <param name="input">Res Sdk Get Account Map</param>
        /// <returns>ResMessageGetAccountMap</returns>
        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {
            // The message type is listed first even though DevResExtGetAccountMap is the target.
            // The true flag passed below marks the SDK-to-message direction.
            string[,] copyItems = new string[,]{

                {"DevResExtGetAccountMap.Result","ResGetAccountMap.Result"},
                {"DevResExtGetAccountMap.AccountMapType","ResGetAccountMap.AccountMapType"},
                {"DevResExtGetAccountMap.AccountMap","ResGetAccountMap.AccountMap"}

            };

            DevResExtGetAccountMap output = new DevResExtGetAccountMap();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
    }
}

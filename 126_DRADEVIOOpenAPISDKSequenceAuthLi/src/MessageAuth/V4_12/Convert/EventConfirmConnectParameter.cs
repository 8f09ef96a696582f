/*
 * Converts the confirm-connect exchange in both directions. The SDK's ResConfirmConnect becomes a
 * DevResExtConfirmConnect message, and an incoming DevReqExtConfirmConnect becomes a
 * ReqConfirmConnect. Each method builds its own "<MP, SDK>" table and delegates the copying to
 * CopyValue.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class EventConfirmConnectParameter
    {
        private EventConfirmConnectParameter() { }



        /// <summary>
        /// Response direction; the table carries only Result.
        /// </summary>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {
            string[,] schema =
                {
                    // <MP, SDK>
                    { "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" }
                };
            DevResExtConfirmConnect output = new DevResExtConfirmConnect();
            // True, as for every converter whose output is the MP message type.
            new CopyValue().CopyTo(true, schema, input, output);
            return output;
        }



        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            // Two identification properties are mapped. The trailing comma after the last row is
            // allowed in a C# array initializer and adds no row.
            string[,] schema =
            {
                // <MP, SDK>
				{ "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" },
				{ "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" },
            };
            ReqConfirmConnect output = new ReqConfirmConnect();
            new CopyValue().CopyTo(false, schema, input, output);
            return output;
        }

    }
}

/*
 * Converts the set-default-application exchange. ToReqSdkIF turns a DevReqExtSetDefaultApplication
 * into a ReqSetDefaultApplication, and ToResMessage turns a ResSetDefaultApplication into a
 * DevResExtSetDefaultApplication. In each method, a table of "Type.Property" pairs and a newly
 * constructed output are given to CopyValue.CopyTo, with a flag that differs by direction.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtSetDefaultApplicationNS;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventSetDefaultApplicationParameter
    {
        private EventSetDefaultApplicationParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqSetDefaultApplication ToReqSdkIF(DevReqExtSetDefaultApplication input)
        {
            // Six rows. DefaultApplicationInfo is the payload of this request; the same property
            // name appears on the response side of the get-user-configuration conversion.
            string[,] name = new string[,] {
                {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
                {"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"},
                {"DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User"},
                {"DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo"},
                {"DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track"},
                {"DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode"},
            };
            ReqSetDefaultApplication output = new ReqSetDefaultApplication();
            // false for the message-to-interface direction.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(false, name, input, output);

            return output;
        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            // Besides Result, this response also names Message. It is the only response table here
            // with that row.
            string[,] name = new string[,] {
                {"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"},
                {"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"},
            };
            DevResExtSetDefaultApplication output = new DevResExtSetDefaultApplication();
            // true for the interface-to-message direction.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }
    }
}

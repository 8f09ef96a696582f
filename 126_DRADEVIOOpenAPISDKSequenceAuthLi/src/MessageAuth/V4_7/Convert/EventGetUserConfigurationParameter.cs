/*
 * Converts the get-user-configuration exchange between the device message types and the
 * SequenceAuthLibrary interface types. ToReqSdkIF turns an incoming DevReqExtGetUserConfiguration
 * into a ReqGetUserConfiguration, and ToResMessage turns the ResGetUserConfiguration result back
 * into a DevResExtGetUserConfiguration. Both methods follow the same path: build a table of
 * "Type.Property" name pairs, create an empty output object, and hand both objects and the table
 * to a new CopyValue, whose CopyTo does the per-property work.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventGetUserConfigurationParameter
    {
        /// <summary>
        /// Private, so no instance can be made; the class is used only through its static methods.
        /// </summary>
        private EventGetUserConfigurationParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqGetUserConfiguration ToReqSdkIF(DevReqExtGetUserConfiguration input)
        {
            // Each row pairs a property of the device message (left) with the same-named property
            // of the interface type (right). A property without a row here is not named to CopyTo,
            // so a new field needs a row in this exact "Type.Property" spelling.
            string[,] name = new string[,] {
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"},
            };
            ReqGetUserConfiguration output = new ReqGetUserConfiguration();
            // The flag is false for this message-to-interface direction and true in ToResMessage
            // below.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(false, name, input, output);

            return output;
        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtGetUserConfiguration ToResMessage(ResGetUserConfiguration input)
        {
            // The column order stays the same as in the request table even though data now flows
            // the other way: the left column still names the message type, which is the output
            // here.
            string[,] name = new string[,] {
                {"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"},
                {"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"},
            };
            DevResExtGetUserConfiguration output = new DevResExtGetUserConfiguration();
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }
    }
}

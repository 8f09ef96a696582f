/*
 * Translates user-configuration messages in both directions. ToReqSdkIF builds the SDK's
 * ReqGetUserConfiguration from the message library's DevReqExtGetUserConfiguration, and
 * ToResMessage builds a DevResExtGetUserConfiguration from a ResGetUserConfiguration. Each method
 * only supplies a table of same-named member pairs and a new output object; CopyValue.CopyTo does
 * the copying, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventGetUserConfigurationParameter
    {
        private EventGetUserConfigurationParameter() { }

        public static IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration input)
        {
            // Four members are paired by identical names with the input type on the left; User and
            // Track are carried across along with the registration and device information.
            string[,] pairs = 
            {
                {"DevReqExtGetUserConfiguration.ApplicationRegistration","ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation","ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User","ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track","ReqGetUserConfiguration.Track"},
            };

            var output = new IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration();

            CopyValue cp = new CopyValue();
            cp.CopyTo(false, pairs, input, output);

            return output;
        }

        public static MessageAuthBrowser4_9Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration ToResMessage(IF.ResGetUserConfigurationNS.ResGetUserConfiguration input)
        {
            // Result, DefaultApplicationInfo and MyPanelInfo are paired, and the left column names
            // the output DevResExtGetUserConfiguration.
            string[,] pairs = 
            {
                {"DevResExtGetUserConfiguration.Result","ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo","ResGetUserConfiguration.DefaultApplicationInfo"},
                {"DevResExtGetUserConfiguration.MyPanelInfo","ResGetUserConfiguration.MyPanelInfo"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();

            CopyValue cp = new CopyValue();
            // True goes with this output-first layout, the reverse of the false used in ToReqSdkIF
            // above.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }
    }
}

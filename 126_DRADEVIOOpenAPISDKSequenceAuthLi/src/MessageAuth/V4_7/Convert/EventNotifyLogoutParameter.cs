/*
 * Converts the notify-logout exchange. ToReqSdkIF builds a ReqNotifyLogout from a
 * DevReqExtNotifyLogout, and ToResMessage builds a DevResExtNotifyLogout from a ResNotifyLogout.
 * Both methods pass a property-name table and a freshly constructed output to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventNotifyLogoutParameter
    {
        private EventNotifyLogoutParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqNotifyLogout ToReqSdkIF(DevReqExtNotifyLogout input)
        {
            // Only the three rows that identify the caller are listed: application registration,
            // device information, and user.
            string[,] name = new string[,] {
                {"DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration"},
                {"DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation"},
                {"DevReqExtNotifyLogout.User", "ReqNotifyLogout.User"},
            };
            ReqNotifyLogout output = new ReqNotifyLogout();
            // false for the message-to-interface direction.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(false, name, input, output);

            return output;
        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            // A single row, so Result is the only property named for the device response.
            string[,] name = new string[,] {
                {"DevResExtNotifyLogout.Result", "ResNotifyLogout.Result"},
            };
            DevResExtNotifyLogout output = new DevResExtNotifyLogout();
            // true for the interface-to-message direction.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }
    }
}

/*
 * Converts notify-counter traffic between device message types and SDK interface types. ToReqSdkIF
 * maps a device request into an SDK request, and ToResMessage maps the SDK response back into a
 * device response. Both methods depend on CopyValue and a table of dotted member-name pairs.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventNotifyCounterParameter
    {
        private EventNotifyCounterParameter()
        {
        }

        /// <summary>
        /// ToResMessage copies the listed members from the SDK response into a new device response
        /// message, with the input named in the second column and the flag set to true.
        /// </summary>
        public static DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            string[,] copyNames = new string[3, 2] {
                {"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"},
                {"DevResExtNotifyCounter.User", "ResNotifyCounter.User"},
                {"DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo"}
            };

            // The new device response object is the target that CopyValue fills.
            DevResExtNotifyCounter rc = new DevResExtNotifyCounter();
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }

        public static ReqNotifyCounter ToReqSdkIF(DevReqExtNotifyCounter input)
        {
            // This table has fourteen rows, and its declared size of 14 by 2 must be updated
            // whenever a row is added or removed. Plain values such as UserName and Counter share
            // the table with nested objects such as NotifyJobInfo.
            string[,] copyNames = new string[14, 2] {
                {"DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration"},
                {"DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation"},
                {"DevReqExtNotifyCounter.User", "ReqNotifyCounter.User"},
                {"DevReqExtNotifyCounter.ServerDownFlag", "ReqNotifyCounter.ServerDownFlag"},
                {"DevReqExtNotifyCounter.CacheCustomAuthSetting", "ReqNotifyCounter.CacheCustomAuthSetting"},
                {"DevReqExtNotifyCounter.NotifyCounterID", "ReqNotifyCounter.NotifyCounterID"},
                {"DevReqExtNotifyCounter.NotifyJobInfo", "ReqNotifyCounter.NotifyJobInfo"},
                {"DevReqExtNotifyCounter.UnitSize", "ReqNotifyCounter.UnitSize"},
                {"DevReqExtNotifyCounter.Track", "ReqNotifyCounter.Track"},
                {"DevReqExtNotifyCounter.AnyParameterList", "ReqNotifyCounter.AnyParameterList"},
                {"DevReqExtNotifyCounter.UserName", "ReqNotifyCounter.UserName"},
                {"DevReqExtNotifyCounter.FileName", "ReqNotifyCounter.FileName"},
                {"DevReqExtNotifyCounter.Counter", "ReqNotifyCounter.Counter"},
                {"DevReqExtNotifyCounter.Account", "ReqNotifyCounter.Account"}
            };

            ReqNotifyCounter rc = new ReqNotifyCounter();
            // The flag is false because the input is named in the first column, the reverse of
            // ToResMessage.
            new CopyValue().CopyTo(false, copyNames, input, rc);
            return rc;
        }
    }
}

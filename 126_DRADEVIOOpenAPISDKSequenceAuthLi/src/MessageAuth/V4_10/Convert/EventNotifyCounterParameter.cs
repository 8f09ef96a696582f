/*
 * Converts the counter-notification messages in both directions. ToResMessage turns an SDK-side
 * ResNotifyCounter into the library-side DevResExtNotifyCounter. ToReqSdkIF turns a library-side
 * DevReqExtNotifyCounter into the SDK-side ReqNotifyCounter. Each method builds a table of
 * matching member paths, creates an empty target and calls CopyValue.CopyTo once, passing true for
 * the SDK-to-library direction and false for the reverse. The request table, at seventeen rows, is
 * the longest of these converters, while the response lists only Result, User and NotifyJobInfo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// JE^Ê¬öðÊméÄàÊüµ½êÉÄÑoµ³êéæà
    /// </summary>
    internal class EventNotifyCounterParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventNotifyCounterParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static MessageAuth4_10Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(ResNotifyCounterNS.ResNotifyCounter input)
        {
            // In the response rows the library-side target path comes first and the SDK-side
            // source path second. NotifyJobInfo appears both here and in the request table, so it
            // is listed for both directions.
            string[,] copyInfo =
                {
                    {
                        "DevResExtNotifyCounter.Result",
                        "ResNotifyCounter.Result"
                    },
                    {
                        "DevResExtNotifyCounter.User",
                        "ResNotifyCounter.User"
                    },
                    {
                        "DevResExtNotifyCounter.NotifyJobInfo",
                        "ResNotifyCounter.NotifyJobInfo"
                    },
                }
            ;

            // A new target is made for each call, and the caller gets that object back.
            var result = new MessageAuth4_10Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();

            CopyValue copyValueClass = new CopyValue();
            // The flag is true because the source is the SDK-side response.
            copyValueClass.CopyTo(true, copyInfo, input, result);

            return result;
        }

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {
            // Seventeen rows, one per member the library-side request hands over; the first column
            // is the source path on DevReqExtNotifyCounter and the second is the target path on
            // ReqNotifyCounter. A member present on both types but missing here is never named to
            // CopyTo, so check both class definitions whenever either one changes.
            string[,] copyInfo =
                {
                    {
                        "DevReqExtNotifyCounter.ApplicationRegistration",
                        "ReqNotifyCounter.ApplicationRegistration"
                    },
                    {
                        "DevReqExtNotifyCounter.DeviceInformation",
                        "ReqNotifyCounter.DeviceInformation"
                    },
                    {
                        "DevReqExtNotifyCounter.User",
                        "ReqNotifyCounter.User"
                    },
                    {
                        "DevReqExtNotifyCounter.LargeUser",
                        "ReqNotifyCounter.LargeUser"
                    },
                    {
                        "DevReqExtNotifyCounter.ServerDownFlag",
                        "ReqNotifyCounter.ServerDownFlag"
                    },
                    {
                        "DevReqExtNotifyCounter.CacheCustomAuthSetting",
                        "ReqNotifyCounter.CacheCustomAuthSetting"
                    },
                    {
                        "DevReqExtNotifyCounter.NotifyCounterID",
                        "ReqNotifyCounter.NotifyCounterID"
                    },
                    {
                        "DevReqExtNotifyCounter.NotifyJobInfo",
                        "ReqNotifyCounter.NotifyJobInfo"
                    },
                    {
                        "DevReqExtNotifyCounter.UnitSize",
                        "ReqNotifyCounter.UnitSize"
                    },
                    {
                        "DevReqExtNotifyCounter.Track",
                        "ReqNotifyCounter.Track"
                    },
                    {
                        "DevReqExtNotifyCounter.AnyParameterList",
                        "ReqNotifyCounter.AnyParameterList"
                    },
                    {
                        "DevReqExtNotifyCounter.UserName",
                        "ReqNotifyCounter.UserName"
                    },
                    {
                        "DevReqExtNotifyCounter.FileName",
                        "ReqNotifyCounter.FileName"
                    },
                    {
                        "DevReqExtNotifyCounter.Counter",
                        "ReqNotifyCounter.Counter"
                    },
                    {
                        "DevReqExtNotifyCounter.Account",
                        "ReqNotifyCounter.Account"
                    },
                    {
                        "DevReqExtNotifyCounter.CounterFullFlag",
                        "ReqNotifyCounter.CounterFullFlag"
                    },
                    {
                        "DevReqExtNotifyCounter.ExecutionUser",
                        "ReqNotifyCounter.ExecutionUser"
                    },
                }
            // The semicolon ends the declaration. The trailing comma after the ExecutionUser row
            // is legal in a C# array initializer, so a new row can be added after it without
            // editing the row before.
            ;

            var result = new ReqNotifyCounterNS.ReqNotifyCounter();

            CopyValue copyValueClass = new CopyValue();
            // The flag is false because the source is the library-side request.
            copyValueClass.CopyTo(false, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}

/*
 * Turns a DevRptExtNotifySMBFBInfo report into an RptNotifySMBFBInfo. Five member-path pairs, the
 * input and a fresh target are passed to CopyValue.CopyTo. Only this direction is converted.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevResExtNotifySMBFBInfo

    internal class EventNotifySMBFBInfoParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventNotifySMBFBInfoParameter() { }

        public static IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo input)
        {
            // The report-specific pairs are CustomAuthValue and HomeDirectories. The rest are the
            // common registration, device and user entries.
            string[,] names = new string[,]{
                {"DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration"}
                ,{"DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation"}
                ,{"DevRptExtNotifySMBFBInfo.User", "RptNotifySMBFBInfo.User"}
                ,{"DevRptExtNotifySMBFBInfo.CustomAuthValue", "RptNotifySMBFBInfo.CustomAuthValue"}
                ,{"DevRptExtNotifySMBFBInfo.HomeDirectories", "RptNotifySMBFBInfo.HomeDirectories"}
            };
            // 処理記述
            IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo output = new IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo();
            // False is passed because the target is the SDK report type.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }
    }
    #endregion
}

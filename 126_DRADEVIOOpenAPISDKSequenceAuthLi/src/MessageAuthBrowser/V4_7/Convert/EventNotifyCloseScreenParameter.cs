/*
 * Converts a close-screen notification from the message-library type into the SequenceAuthLibrary
 * type. It builds a table of member-name pairs, creates an empty target and hands both, with the
 * input, to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevRptExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// Holds only a static conversion; the private constructor keeps it from being instantiated.
    /// </summary>
    internal class EventNotifyCloseScreenParameter
    {
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private EventNotifyCloseScreenParameter() { }
        
        /// <summary>
        /// DevRptExtNotifyCloseScreenからRptNotifyCloseScreenへの変換
        /// </summary>
        /// <param name="input">DevRptExtNotifyCloseScreen</param>
        /// <returns>RptNotifyCloseScreen</returns>
        public static RptNotifyCloseScreen ToReqSdkIF(DevRptExtNotifyCloseScreen input)
        {
            // Each row pairs a member path on the message-library type (first column) with the
            // same-named member on the SequenceAuthLibrary type (second column); these four are
            // the only members named to CopyTo.
            string[,] CopyTarget = new string[, ]{
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration","RptNotifyCloseScreen.ApplicationRegistration"},
                {"DevRptExtNotifyCloseScreen.DeviceInformation","RptNotifyCloseScreen.DeviceInformation"},
                {"DevRptExtNotifyCloseScreen.User","RptNotifyCloseScreen.User"},
                {"DevRptExtNotifyCloseScreen.CloseInfo","RptNotifyCloseScreen.CloseInfo"}
            };
            RptNotifyCloseScreen i = new RptNotifyCloseScreen();
            CopyValue Convert = new CopyValue();
            // Passes false, the value used in every conversion in these files whose input is the
            // message-library type.
            Convert.CopyTo(false, CopyTarget, input, i);
            return i;
        }
    }
}

/*
 * Turns a DevRptExtNotifyCloseScreen report into an RptNotifyCloseScreen by giving
 * CopyValue.CopyTo a table of paired member paths, the input and a fresh target. Only this one
 * direction is converted.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevRptExtNotifyCloseScreen

    internal class EventNotifyCloseScreenParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventNotifyCloseScreenParameter() { }

        public static IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
        {
            // Alongside the common ApplicationRegistration, DeviceInformation and User entries,
            // CloseInfo is specific to this report.
            string[,] names = new string[,]{
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"}
                ,{"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"}
                ,{"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"}
                ,{"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"}
            };
            // 処理記述
            IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen output = new IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen();
            // False is passed because the target is the SDK type.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }
    }
    #endregion
}

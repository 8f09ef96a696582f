/*
 * Converts ResetCostCenter data in both directions: ToReqMessage maps the SDK request onto an
 * AppReqExt message, and ToResSdkIF maps the AppResExt reply back to the SDK response. Both build
 * a path table and hand it, with a newly created target, to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqResetCostCenterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResResetCostCenterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtResetCostCenterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtResetCostCenterNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// ResetCostCenterの変換に関わるプログラム
    /// </summary>
    class ResetCostCenterParameter
    {
        /// <summary>
        /// Private so the class cannot be instantiated; both conversions are static.
        /// </summary>
        private ResetCostCenterParameter()
        {
        }

        /// <summary>
        /// Only ApplicationRegistration and CostCenter are mapped for this request.
        /// </summary>
        public static AppReqExtResetCostCenter ToReqMessage(ReqResetCostCenter input)
        {
            // コピー対象情報
            string[,] copyList =
                {
                    {"AppReqExtResetCostCenter.ApplicationRegistration",         "ReqResetCostCenter.ApplicationRegistration"},
                    {"AppReqExtResetCostCenter.CostCenter",                      "ReqResetCostCenter.CostCenter"}
                };


            AppReqExtResetCostCenter reqMessage = new AppReqExtResetCostCenter();
            new CopyValue().CopyTo(true, copyList, input, reqMessage);

            return reqMessage;
        }


        /// <summary>
        /// Only Result is mapped back; the table still lists the application-side path first, and
        /// the flag is false here, where the application message is the source.
        /// </summary>
        public static ResResetCostCenter ToResSdkIF(AppResExtResetCostCenter input)
        {
            // コピー対象情報
            string[,] copyList =
                {
                    {"AppResExtResetCostCenter.Result",         "ResResetCostCenter.Result"}
                };


            ResResetCostCenter resSdk = new ResResetCostCenter();
            new CopyValue().CopyTo(false, copyList, input, resSdk);

            return resSdk;
        }
    }
}

/*
 * Converts the device's authentication-status report, a DevRptExtAuthenticationStatus, into the
 * SDK's RptAuthenticationStatus. ToReqSdkIF names seven properties in a string table, with the
 * input type in the first column. It creates an empty target and passes both objects to
 * CopyValue.CopyTo with the flag false. The class defines only this incoming direction and no
 * response conversion.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevRptExtAuthenticationStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(EventAuthenticationStatus用)
    /// </summary>
    internal class EventAuthenticationStatusParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; the class has only a static
        /// method.
        /// </summary>
        private EventAuthenticationStatusParameter() {
        }

        /// <summary>
        /// EventAuthenticationStatusの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">認証状況通知</param>
        ///
        /// <returns>EventAuthenticationStatusの要求IF</returns>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm"},
            };
            // A new report object is made for each call, so callers never share the returned
            // instance.
            RptAuthenticationStatus newSdkIF = new RptAuthenticationStatus();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable,input,newSdkIF);
            // The seven rows run from ApplicationRegistration to theSignedForm; the input is not
            // checked before CopyTo.
            return newSdkIF;

        }
    }
}

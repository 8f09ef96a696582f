/*
 * Converts the change-authentication-setting request between the SDK interface type and the
 * version 5.0 message type. Each direction builds a new, empty target and passes the work to
 * CopyValue.CopyTo. The copy is driven by a one-row table that pairs the AuthenticationInformation
 * path on each side, so that is the only field the table names. The two methods differ only in the
 * flag passed first.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    internal class ChangeAuthenticationSettingParameter
    {
        #region Constructor
        /// <summary>
        /// The constructor is private, so the class is used only through its static methods.
        /// </summary>
        private ChangeAuthenticationSettingParameter()
        {
        }
        #endregion Constructor

        #region Method
        public static ReqChangeAuthenticationSetting ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting input)
        {
            // Column 0 holds the message-side path and column 1 the SDK-side path. The same column
            // order is used in both methods, even though the copy runs in the other direction.
            string[,] compareList = new string[1, 2]
            {
                {
                    "AppReqExtChangeAuthenticationSetting.AuthenticationInformation",
                    "ReqChangeAuthenticationSetting.AuthenticationInformation"
                }
            };

            ReqChangeAuthenticationSetting outPut = new ReqChangeAuthenticationSetting();

            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(false, compareList, input, outPut);

            return outPut;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting input)
        {
            string[,] compareList = new string[1, 2]
            {
                {
                    "AppReqExtChangeAuthenticationSetting.AuthenticationInformation",
                    "ReqChangeAuthenticationSetting.AuthenticationInformation"
                }
            };

            // FunctionVersion and OperatorInfo are not in the table.
            // Sequence.ChangeAuthenticationSetting sets them on the returned message after this
            // call.
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting outPut = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting();

            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, compareList, input, outPut);

            return outPut;
        }
        #endregion Method
    }
}

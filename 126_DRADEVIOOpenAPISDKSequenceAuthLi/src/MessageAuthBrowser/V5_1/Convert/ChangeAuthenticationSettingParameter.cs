/*
 * Converts the change-authentication-setting request between the SDK interface type and the
 * version 5.1 message type. Both directions create an empty target and let CopyValue.CopyTo fill
 * it. A one-row table pairs the AuthenticationInformation path on each side, so that is the only
 * field it names. The two methods are identical except for the flag passed first.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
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
        public static ReqChangeAuthenticationSetting ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting input)
        {
            // Column 0 holds the message-side path and column 1 the SDK-side path. Both methods
            // pass the table in this same order.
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

        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting input)
        {
            string[,] compareList = new string[1, 2]
            {
                {
                    "AppReqExtChangeAuthenticationSetting.AuthenticationInformation",
                    "ReqChangeAuthenticationSetting.AuthenticationInformation"
                }
            };

            // Fields that are not in the table, such as FunctionVersion, are left as the new
            // message sets them.
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting outPut = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting();

            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, compareList, input, outPut);

            return outPut;
        }
        #endregion Method
    }
}

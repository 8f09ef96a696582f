/*
 * Maps the AuthenticationInformation field between the message-library request type and the SDK
 * request type for the change-authentication-setting call, in both directions. Each static method
 * builds an empty target object and passes it to CopyValue.CopyTo, along with the source and a
 * one-row table of dotted property paths, then returns the filled target. The two methods differ
 * only in the first argument they pass to CopyTo.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V3_7.Convert
{
    #region ChangeAuthenticationSetting
    class ChangeAuthenticationSettingParameter
    {
        /// <summary>
        /// The private constructor stops instances from being made, so the class is only used
        /// through its static methods.
        /// </summary>
        private ChangeAuthenticationSettingParameter(){}

        /// <summary>
        /// Req情報（Message → SDK IF）
        /// </summary>
        public static SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting ToReqSdkIF(MessageAuth3_7Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting input)
        {
            // Each row pairs a dotted path on the message type (first column) with one on the SDK
            // type (second column). Only AuthenticationInformation is mapped. The same table is
            // written out again in ToReqMessage, so a new field needs a row in both places.
            string[,] copyColumn = new string[,] { { "AppReqExtChangeAuthenticationSetting.AuthenticationInformation", "ReqChangeAuthenticationSetting.AuthenticationInformation" }  };

            SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting output = new SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(false, copyColumn, input, output);
            return output;
        }

        /// <summary>
        /// Req情報（SDK IF → Message）
        /// </summary>
        public static MessageAuth3_7Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting ToReqMessage(SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting input)
        {
            string[,] copyColumn = new string[,] { { "AppReqExtChangeAuthenticationSetting.AuthenticationInformation", "ReqChangeAuthenticationSetting.AuthenticationInformation" }  };

            MessageAuth3_7Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting output = new MessageAuth3_7Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, copyColumn, input, output);
            return output;
        }
    }
    #endregion
}

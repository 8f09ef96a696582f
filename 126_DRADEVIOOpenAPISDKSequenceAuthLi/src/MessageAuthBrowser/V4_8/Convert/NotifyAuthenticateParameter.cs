namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.AppReqExtNotifyAuthenticateNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;

    internal class NotifyAuthenticateParameter

    {
        /// <summary>
        /// Private, so the class is used only through ToReqMessage.
        /// </summary>
        private NotifyAuthenticateParameter()
        {

        }
        public static AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            AppReqExtNotifyAuthenticate returnParameter=new AppReqExtNotifyAuthenticate();

            // Eleven rows cover registration, device and connect type, authentication state, user,
            // track and message, user information, both parameter lists and user data.
            string[,] arrayReqExtNotifyAuthenticate = new string[,]
                {
                    {"AppReqExtNotifyAuthenticate.ApplicationRegistration","ReqNotifyAuthenticate.ApplicationRegistration"},
                    {"AppReqExtNotifyAuthenticate.AuthenticationDevice","ReqNotifyAuthenticate.AuthenticationDevice"},
                    {"AppReqExtNotifyAuthenticate.ConfirmConnectType","ReqNotifyAuthenticate.ConfirmConnectType"},
                    {"AppReqExtNotifyAuthenticate.AuthenticationState","ReqNotifyAuthenticate.AuthenticationState"},
                    {"AppReqExtNotifyAuthenticate.User","ReqNotifyAuthenticate.User"},
                    {"AppReqExtNotifyAuthenticate.Track","ReqNotifyAuthenticate.Track"},
                    {"AppReqExtNotifyAuthenticate.Message","ReqNotifyAuthenticate.Message"},
                    {"AppReqExtNotifyAuthenticate.UserInformation","ReqNotifyAuthenticate.UserInformation"},
                    {"AppReqExtNotifyAuthenticate.AnyParameterList","ReqNotifyAuthenticate.AnyParameterList"},
                    {"AppReqExtNotifyAuthenticate.AuthParameterList","ReqNotifyAuthenticate.AuthParameterList"},
                    {"AppReqExtNotifyAuthenticate.UserDataInfo","ReqNotifyAuthenticate.UserDataInfo"}
                };

            CopyValue cv = new CopyValue();

            // True here, unlike the device-to-SDK request conversions, which pass false.
            cv.CopyTo(true, arrayReqExtNotifyAuthenticate, input, returnParameter);

            return returnParameter;
        }

    }
}

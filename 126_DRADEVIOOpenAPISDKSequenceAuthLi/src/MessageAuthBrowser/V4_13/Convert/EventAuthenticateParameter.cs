/*
 * Converts the authenticate exchange in both directions: an incoming device request becomes the
 * SDK's ReqAuthenticate, and the SDK's ResAuthenticate answer becomes the device response
 * DevResExtAuthenticate. Both methods follow one pattern: build a table of matching property
 * paths, create an empty output object, and hand both to a fresh CopyValue. In both tables the
 * left column names the device-side type and the right column the SDK-side type, whichever one is
 * the source. The boolean passed to CopyTo differs with that direction.
 */
using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    class EventAuthenticateParameter
    {
        /// <summary>
        /// Private, so the type serves only as a holder for its two static converters.
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

        /// <summary>
        /// Convert from (Req Dev Ext Authenticate) to (Req SDK Authenticate)
        /// </summary>
        /// <param name="input">Req Dev Ext Authenticate</param>
        /// <returns>Req SDK Authenticate</returns>
        public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {
            // Thirteen rows, each mapping one request property to the same-named property of
            // ReqAuthenticate. Names such as theSignedForm must match the property spelling
            // exactly, because they are plain strings that the compiler does not check.
            string[,] copyItems = new string[,]{

                {"DevReqExtAuthenticate.Session","ReqAuthenticate.Session"},
                {"DevReqExtAuthenticate.ApplicationRegistration","ReqAuthenticate.ApplicationRegistration"},
                {"DevReqExtAuthenticate.DeviceInformation","ReqAuthenticate.DeviceInformation"},
                {"DevReqExtAuthenticate.Langcode","ReqAuthenticate.Langcode"},
                {"DevReqExtAuthenticate.CustomAuthValue","ReqAuthenticate.CustomAuthValue"},
                {"DevReqExtAuthenticate.CustomValue","ReqAuthenticate.CustomValue"},
                {"DevReqExtAuthenticate.AuthenticationDevice","ReqAuthenticate.AuthenticationDevice"},
                {"DevReqExtAuthenticate.FileName","ReqAuthenticate.FileName"},
                {"DevReqExtAuthenticate.theSignedForm","ReqAuthenticate.theSignedForm"},
                {"DevReqExtAuthenticate.AnyParameterList","ReqAuthenticate.AnyParameterList"},
                {"DevReqExtAuthenticate.ExtUserAttributeInfo","ReqAuthenticate.ExtUserAttributeInfo"},
                {"DevReqExtAuthenticate.AuthParameterList","ReqAuthenticate.AuthParameterList"},
                {"DevReqExtAuthenticate.SimpleAuthenticationRequest","ReqAuthenticate.SimpleAuthenticationRequest"}

            };

            // Built fresh per call, so two converted requests never share an output instance.
            ReqAuthenticate output = new ReqAuthenticate();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }

        /// <summary>
        /// Convert from (Res SDk Authenticate) to (Res Message Authenticate)
        /// </summary>
        /// <param name="input">Res Sdk Authenticate</param>
        /// <returns>ResMessageAuthenticate</returns>
        public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
        {
            // Here the output is the device type, yet it stays in the left column. The flag passed
            // to CopyTo below is true here and false in ToReqSdkIF, matching this reversed
            // direction. Ten rows are copied; any response property missing from the table is not
            // named to the copier.
            string[,] copyItems = new string[,]{

                {"DevResExtAuthenticate.Result","ResAuthenticate.Result"},
                {"DevResExtAuthenticate.AuthenticationState","ResAuthenticate.AuthenticationState"},
                {"DevResExtAuthenticate.User","ResAuthenticate.User"},
                {"DevResExtAuthenticate.Track","ResAuthenticate.Track"},
                {"DevResExtAuthenticate.UserInformation","ResAuthenticate.UserInformation"},
                {"DevResExtAuthenticate.AnyParameterList","ResAuthenticate.AnyParameterList"},
                {"DevResExtAuthenticate.AuthParameterList","ResAuthenticate.AuthParameterList"},
                {"DevResExtAuthenticate.UserDataInfo","ResAuthenticate.UserDataInfo"},
                {"DevResExtAuthenticate.UserAuthority","ResAuthenticate.UserAuthority"},
                {"DevResExtAuthenticate.CostCenter","ResAuthenticate.CostCenter"}

            };

            DevResExtAuthenticate output = new DevResExtAuthenticate();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
    }
}

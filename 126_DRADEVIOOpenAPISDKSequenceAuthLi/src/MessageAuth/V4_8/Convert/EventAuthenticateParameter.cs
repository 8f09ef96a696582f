/*
 * Maps the login-execution exchange between the 4.8 message library and the SDK in both
 * directions. ToReqSdkIF turns an incoming DevReqExtAuthenticate into the SDK's ReqAuthenticate,
 * and ToResMessage turns the SDK's ResAuthenticate answer back into a DevResExtAuthenticate. Both
 * follow the same steps: build a path table, create an empty target, then call CopyValue.CopyTo
 * with the input and the new object. The two methods differ only in their table, their types and
 * the leading flag. The class keeps no fields, and its private constructor leaves the static
 * methods as its only entry points.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of a user login execution request information.
    /// </summary>
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventAuthenticateParameter() { }

        /// <summary>
        /// Conversion of a user login execution request information.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF(
            MessageAuth4_8Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate input)
        {
            // Fourteen rows, each pairing a request member on the message side with the same-named
            // member on ReqAuthenticate, including the list members AnyParameterList and
            // AuthParameterList. A request member with no row here is never named to CopyTo.
            string[,] items =
            {
                { "DevReqExtAuthenticate.Session", "ReqAuthenticate.Session" },
                { "DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration" },
                { "DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation" },
                { "DevReqExtAuthenticate.User", "ReqAuthenticate.User" },
                { "DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode" },
                { "DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue" },
                { "DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue" },
                { "DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice" },
                { "DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName" },
                { "DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm" },
                { "DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList" },
                { "DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen" },
                { "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo" },
                { "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList" }
            };

            // A fresh ReqAuthenticate per call; its members end up as whatever CopyTo writes for
            // the listed paths.
            OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate outValue = new OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate();
            // false marks this as a message-to-SDK conversion, like every ToReqSdkIF in these
            // converters.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }

        /// <summary>
        /// Conversion of a user login execution request information response.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate input)
        {
            // The left column still names the message type even though that type is now the
            // target. Column order therefore stays message-side first whichever way the data
            // moves. In the CopyTo call the input is always the second argument after the table
            // and the new object the third, so the only other difference from the request mapping
            // is the flag.
            string[,] items =
            {
                { "DevResExtAuthenticate.Result", "ResAuthenticate.Result" },
                { "DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset" },
                { "DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState" },
                { "DevResExtAuthenticate.User", "ResAuthenticate.User" },
                { "DevResExtAuthenticate.Track", "ResAuthenticate.Track" },
                { "DevResExtAuthenticate.Message", "ResAuthenticate.Message" },
                { "DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation" },
                { "DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList" },
                { "DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList" },
                { "DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo" }
            };

            OpenAPISDK.MessageAuth4_8Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate outValue = new OpenAPISDK.MessageAuth4_8Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
            // true is the flag every ToResMessage here passes, as opposed to false in ToReqSdkIF.
            new CopyValue().CopyTo(true, items, input, outValue);

            return outValue;
        }
    }
}

/*
 * Converts the authenticate exchange between the message layer and the SDK interface. An incoming
 * DevReqExtAuthenticate request becomes a ReqAuthenticate, and the application's ResAuthenticate
 * answer becomes a DevResExtAuthenticate reply. Both methods follow the same three steps: a
 * name-pair table, a fresh output object and one CopyValue.CopyTo call. They share no state, so
 * they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using cIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using cMSG = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using def = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.DEFINE;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// Convert parameter class.
    /// </summary>
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventAuthenticateParameter()
        {
        }
        /// <summary>
        /// Convert from DevReqExtAuthenticate to IF.
        /// </summary>
        /// <param name="input">cMSG.DevReqExtAuthenticateNS.DevReqExtAuthenticate.</param>
        /// <returns>cIF.ReqAuthenticateNS.ReqAuthenticate.</returns>
        public static cIF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF (
            cMSG.DevReqExtAuthenticateNS.DevReqExtAuthenticate input)
        {
            // Fifteen request properties pass through under the same names on both types, with
            // AuthenticationDevice, AuthParameterList and UserAuthority carried alongside the
            // session and user data. The left column names the message type, which is the source
            // here.
            string[,] attributeMap =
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
                { "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList" },
                { "DevReqExtAuthenticate.UserAuthority", "ReqAuthenticate.UserAuthority" }
            };
            cIF.ReqAuthenticateNS.ReqAuthenticate output =
                new cIF.ReqAuthenticateNS.ReqAuthenticate();
            // Passes false because the source is the message object; ToResMessage below passes
            // true for the opposite direction.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
        /// <summary>
        /// Convert from ResAuthenticate to Message.
        /// </summary>
        /// <param name="input">cIF.ResAuthenticateNS.ResAuthenticate.</param>
        /// <returns>cMSG.DevResExtAuthenticateNS.DevResExtAuthenticate.</returns>
        public static cMSG.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage (
            cIF.ResAuthenticateNS.ResAuthenticate input)
        {
            // The column order matches ToReqSdkIF, message name first, even though the roles are
            // reversed: here the left column names the output and the right column the input. Ten
            // response properties are listed, and request rows such as Session have no counterpart
            // in this table.
            string[,] attributeMap =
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
            // A new reply object is created on each call, so the caller owns it and no output is
            // shared between calls.
            cMSG.DevResExtAuthenticateNS.DevResExtAuthenticate output =
                new cMSG.DevResExtAuthenticateNS.DevResExtAuthenticate();
            // True goes with the interface-to-message direction here. The table still lists the
            // message name first, so any row added to it must keep that order.
            new CopyValue().CopyTo(true, attributeMap, input, output);
            return output;
        }
    }
}

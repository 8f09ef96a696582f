/*
 * Converts authenticate traffic in both directions between the message layer and the sequence
 * layer. ToReqSdkIF turns an incoming DevReqExtAuthenticate into a ReqAuthenticate, and
 * ToResMessage turns the sequence layer's ResAuthenticate back into a DevResExtAuthenticate for
 * the reply. Each method builds a string table of paired member paths, creates an empty target and
 * lets CopyValue.CopyTo fill it from the input. In both tables the left column names the message
 * type and the right column the sequence type, whichever one is the input; only the boolean passed
 * to CopyTo changes with the direction.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventAuthenticateParameter
    {
        private EventAuthenticateParameter() {        
        }
        /// <summary>
        /// MessageをシーケンスレイヤのReqモデルに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqAuthenticate ToReqSdkIF( DevReqExtAuthenticate input )
        {
            // Seventeen request rows, each mapping a message member to the same-named
            // ReqAuthenticate member. Because the paths are strings, spellings such as
            // theSignedForm, with its lower-case start, have to match the property names exactly,
            // and no compiler check catches a mismatch after a rename.
            string[,] convertStructList = { { "DevReqExtAuthenticate.Session", "ReqAuthenticate.Session" }
                                          , { "DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration" }
                                          , { "DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation" }
                                          , { "DevReqExtAuthenticate.User", "ReqAuthenticate.User" }
                                          , { "DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode" }
                                          , { "DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue" }
                                          , { "DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue" }
                                          , { "DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice" }
                                          , { "DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName" }
                                          , { "DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm" }
                                          , { "DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList" }
                                          , { "DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen" }
                                          , { "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo" }
                                          , { "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList" }
                                          , { "DevReqExtAuthenticate.UserAuthority", "ReqAuthenticate.UserAuthority" }
                                          , { "DevReqExtAuthenticate.SimpleAuthenticationRequest", "ReqAuthenticate.SimpleAuthenticationRequest" }
                                          , { "DevReqExtAuthenticate.AuthFromNotCustomizableClient", "ReqAuthenticate.AuthFromNotCustomizableClient" }
            };

            ReqAuthenticate output = new ReqAuthenticate();
            // false here, as in every conversion whose input is the left-column message type.
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }
        /// <summary>
        /// SequenceLayerのResモデルからMessageに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate input)
        {
            // Ten response rows. The left column is still the message type, DevResExtAuthenticate,
            // but here it is the output, while the right column, ResAuthenticate, is the input;
            // this is the reverse of the request table above.
            string[,] convertStructList = { { "DevResExtAuthenticate.Result", "ResAuthenticate.Result" }
                                          , { "DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset" }
                                          , { "DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState" }
                                          , { "DevResExtAuthenticate.User", "ResAuthenticate.User" }
                                          , { "DevResExtAuthenticate.Track", "ResAuthenticate.Track" }
                                          , { "DevResExtAuthenticate.Message", "ResAuthenticate.Message" }
                                          , { "DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation" }
                                          , { "DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList" }
                                          , { "DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList" }
                                          , { "DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo" }
            };

            // Members not named in the table keep the defaults given by DevResExtAuthenticate's
            // constructor.
            DevResExtAuthenticate output = new DevResExtAuthenticate();
            // true goes with the reversed direction, where the input is the right-column sequence
            // type and the left-column message type is filled.
            new CopyValue().CopyTo(true, convertStructList, input, output);
            return output;
        }
    }
}

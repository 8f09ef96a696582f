/*
 * Converts authentication data in both directions between the DevReqExt/DevResExt message types
 * and the SDK's ReqAuthenticate/ResAuthenticate. ToReqSdkIF fills a ReqAuthenticate from a
 * DevReqExtAuthenticate, and ToResMessage fills a DevResExtAuthenticate from a ResAuthenticate.
 * Both build a name table on each call and hand it, with the input and a new output object, to
 * CopyValue.CopyTo. The two methods share no fields, so they can be called in either order.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtAuthenticateNS;

using DevReqExtAuthenticate = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate;
using DevResExtAuthenticate = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate;
using ReqAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate;
using ResAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// Internal by default and has only static members.
    /// </summary>
    class EventAuthenticateParameter
    {
        /// <summary>
        /// The private constructor prevents instances; callers use the static methods through the
        /// class name.
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

        /// <summary>
        /// Maps thirteen request properties, from Session through SimpleAuthenticationRequest, onto
        /// a new ReqAuthenticate.
        /// </summary>
        public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {
            // The message type is in the first column and the SDK type in the second. Names such
            // as theSignedForm are written exactly as they stand on both sides, because the
            // strings are not checked by the compiler.
            string[,] map = new string[,] {
                { "DevReqExtAuthenticate.Session", "ReqAuthenticate.Session" },
                { "DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration" },
                { "DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation" },
                { "DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode" },
                { "DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue" },
                { "DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue" },
                { "DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice" },
                { "DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName" },
                { "DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm" },
                { "DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList" },
                { "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo" },
                { "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList" },
                { "DevReqExtAuthenticate.SimpleAuthenticationRequest", "ReqAuthenticate.SimpleAuthenticationRequest" },

            };

            var output = new ReqAuthenticate();
            // false goes with a table whose first column names the input type, as in every
            // request-direction converter here.
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }

        /// <summary>
        /// Maps ten response properties, from Result through CostCenter, from the SDK result onto a
        /// new message object.
        /// </summary>
        public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
        {
            // The message type stays in the first column even though it is now the output. This is
            // the reverse of ToReqSdkIF's input/output order.
            string[,] map = new string[,] {
                { "DevResExtAuthenticate.Result", "ResAuthenticate.Result" },
                { "DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState" },
                { "DevResExtAuthenticate.User", "ResAuthenticate.User" },
                { "DevResExtAuthenticate.Track", "ResAuthenticate.Track" },
                { "DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation" },
                { "DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList" },
                { "DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList" },
                { "DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo" },
                { "DevResExtAuthenticate.UserAuthority", "ResAuthenticate.UserAuthority" },
                { "DevResExtAuthenticate.CostCenter", "ResAuthenticate.CostCenter" },

            };

            var output = new DevResExtAuthenticate();
            // true is passed by every ToResMessage in these converters, each time with the first
            // column naming the output type rather than the input.
            new CopyValue().CopyTo(true, map, input, output);
            return output;
        }
    }
}

/*
 * Translates the authentication exchange in both directions. ToReqSdkIF turns an incoming
 * DevReqExtAuthenticate into the SDK's ReqAuthenticate, and ToResMessage turns the SDK's
 * ResAuthenticate back into a DevResExtAuthenticate. Both build a table of member-path pairs,
 * create an empty target and let CopyValue.CopyTo fill it. The two methods share no state.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// The private constructor keeps the class static-only.
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate input)
        {
            // There are fourteen rows, one per member carried from the request into the SDK
            // object. The left column is the DevReqExtAuthenticate path and the right column is
            // the ReqAuthenticate path. The paths are plain strings, so the compiler does not
            // check them.
            string[,] conversionTable = new string[,]
            {
                {"DevReqExtAuthenticate.Session", "ReqAuthenticate.Session"},
                {"DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration"},
                {"DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation"},
                {"DevReqExtAuthenticate.User", "ReqAuthenticate.User"},
                {"DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode"},
                {"DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue"},
                {"DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue"},
                {"DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice"},
                {"DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName"},
                {"DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm"},
                {"DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList"},
                {"DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen"},
                {"DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo"},
                {"DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList"},
            };

            // A new target is created on each call, so no result is shared between calls.
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate();

            // The flag is false because this direction reads the message-library type and writes
            // the SDK type.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate input)
        {
            // The left column still names the message-library type, DevResExtAuthenticate, even
            // though it is now the output. The table keeps the same column order as in ToReqSdkIF
            // while the copy runs the other way.
            string[,] conversionTable = new string[,]
            {
                {"DevResExtAuthenticate.Result", "ResAuthenticate.Result"},
                {"DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset"},
                {"DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState"},
                {"DevResExtAuthenticate.User", "ResAuthenticate.User"},
                {"DevResExtAuthenticate.Track", "ResAuthenticate.Track"},
                {"DevResExtAuthenticate.Message", "ResAuthenticate.Message"},
                {"DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation"},
                {"DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList"},
                {"DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList"},
                {"DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo"},
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate output = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();

            // The flag is true, as in each ToResMessage in these files, where the SDK type is the
            // source and the message type is the target.
            new CopyValue().CopyTo(true, conversionTable, input, output);
            return output;
        }
    }
}

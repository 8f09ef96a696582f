/*
 * Converts the MessageAuth authenticate request into the Sequence Lib ReqAuthenticate, and the
 * Sequence Lib ResAuthenticate back into the MessageAuth response. Both directions follow the same
 * steps: build a string table of "Type.Member" pairs, create a new output object, and make one
 * CopyValue.CopyTo call with the table, the input and the output. The two methods share no state,
 * since each builds its own table and its own CopyValue.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtAuthenticateNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{

    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

        /// <summary>
        /// conversion of MessageAuth's "Request Parameter" data structure ==> Sequence Lib's "Request Parameter" data structure
        /// </summary>
        /// <param name="input">Request Parameter</param>
        /// <returns>", "Request Parameter"</returns>
        public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {

            // Seventeen rows, each copying a member to the same-named member. The declared size 17
            // must match the row count or the code will not compile. The first column names the
            // input type here.
            string[,] copyDataList = new string[17, 2] {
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
                { "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo"},
                { "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList"},
				{ "DevReqExtAuthenticate.UserAuthority", "ReqAuthenticate.UserAuthority"},
                { "DevReqExtAuthenticate.SimpleAuthenticationRequest", "ReqAuthenticate.SimpleAuthenticationRequest"},
                { "DevReqExtAuthenticate.AuthFromNotCustomizableClient", "ReqAuthenticate.AuthFromNotCustomizableClient"}
            };

            ReqAuthenticate outp = new ReqAuthenticate();

            CopyValue copyer = new CopyValue();
            // false goes with tables whose first column is the source, as in the table above.
            copyer.CopyTo(false, copyDataList, input, outp);

            return outp;


        }

        /// <summary>
        /// conversion of Sequence Lib's "Response Parameter" data structure ==> MessageAuth's "Response Parameter" data structure
        /// </summary>
        /// <param name="input">Response Parameter</param>
        /// <returns>Response Parameter</returns>
        public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
        {

            // The first column here names the output type DevResExtAuthenticate and the second
            // names the input, the reverse of ToReqSdkIF, while the member names still match
            // across each row. Only ten members travel back, and request-side members such as
            // Session are not in this list.
            string[,] copyDataList = new string[10, 2] {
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

            DevResExtAuthenticate outp = new DevResExtAuthenticate();


            CopyValue copyer = new CopyValue();
            // true is passed here, the opposite of ToReqSdkIF, matching the reversed column order
            // of this table.
            copyer.CopyTo(true, copyDataList, input, outp);

            // The output object created in this call is what the caller gets, and nothing is
            // cached or shared between calls.
            return outp;

        }

    }


}

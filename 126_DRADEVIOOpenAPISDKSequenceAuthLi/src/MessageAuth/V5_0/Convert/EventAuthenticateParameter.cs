/*
 * Translates the authenticate exchange in both directions between the version 5.0 message objects
 * and the sequence-layer objects. ToReqSdkIF turns a DevReqExtAuthenticate request into a
 * ReqAuthenticate. ToResMessage turns a ResAuthenticate into a DevResExtAuthenticate message. Both
 * follow the same steps: build a table of member-path pairs, create an empty target, and hand the
 * table, source and target to CopyValue.CopyTo. The two methods share no state, since each call
 * builds its own table, target and CopyValue instance.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// Authenticateのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

#region override method

        /// <summary>
        /// DevReqExtAuthenticate[メッセージ]からReqAuthenticate[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevReqExtAuthenticate</param>
        /// <returns>ReqAuthenticate</returns>
        public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {
            // There are 17 rows, with the message type in the first column and the sequence type
            // in the second. The member names are identical on both sides, including
            // theSignedForm, which keeps its lower-case start. Only members listed here are named
            // to CopyTo, so a new request field must be given a row.
            string[,] convList = 
            {
                { "DevReqExtAuthenticate.Session", "ReqAuthenticate.Session" }
                ,{ "DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration" }
                ,{ "DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation" }
                ,{ "DevReqExtAuthenticate.User", "ReqAuthenticate.User" }
                ,{ "DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode" }
                ,{ "DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue" }
                ,{ "DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue" }
                ,{ "DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice" }
                ,{ "DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName" }
                ,{ "DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm" }
                ,{ "DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList" }
                ,{ "DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen" }
                ,{ "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo" }
                ,{ "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList" }
                ,{ "DevReqExtAuthenticate.UserAuthority", "ReqAuthenticate.UserAuthority" }
                ,{ "DevReqExtAuthenticate.SimpleAuthenticationRequest", "ReqAuthenticate.SimpleAuthenticationRequest" }
                ,{ "DevReqExtAuthenticate.AuthFromNotCustomizableClient", "ReqAuthenticate.AuthFromNotCustomizableClient" }
            };

            // A fresh ReqAuthenticate is made for each request.
            ReqAuthenticate output = new ReqAuthenticate();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the type named in the first column.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

        /// <summary>
        /// ResAuthenticate[シーケンス]からDevResExtAuthenticate[メッセージ]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">ResAuthenticate</param>
        /// <returns>DevResExtAuthenticate</returns>
        public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
        {
            // The columns keep the same order as the request table even though the direction is
            // reversed. The first column is the output DevResExtAuthenticate and the second is the
            // input ResAuthenticate. The table has 10 rows, Result through UserDataInfo.
            string[,] convList = 
            {
                { "DevResExtAuthenticate.Result", "ResAuthenticate.Result" }
                ,{ "DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset" }
                ,{ "DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState" }
                ,{ "DevResExtAuthenticate.User", "ResAuthenticate.User" }
                ,{ "DevResExtAuthenticate.Track", "ResAuthenticate.Track" }
                ,{ "DevResExtAuthenticate.Message", "ResAuthenticate.Message" }
                ,{ "DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation" }
                ,{ "DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList" }
                ,{ "DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList" }
                ,{ "DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo" }
            };

            // A fresh message object is made for each response.
            DevResExtAuthenticate output = new DevResExtAuthenticate();

            CopyValue copy = new CopyValue();
            // The flag is true here, matching every response conversion in these files where the
            // first column names the output rather than the input.
            copy.CopyTo(true, convList, input, output);

            // Every member that has no row in the table above is not named to CopyTo.
            return output;
        }

#endregion
    }
}

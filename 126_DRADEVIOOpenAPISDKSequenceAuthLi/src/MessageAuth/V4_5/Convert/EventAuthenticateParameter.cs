/*
 * Translates the authentication exchange in both directions. ToReqSdkIF turns the incoming
 * DevReqExtAuthenticate message into the SDK request ReqAuthenticate, and ToResMessage turns the
 * SDK response ResAuthenticate back into a DevResExtAuthenticate message. Both methods take the
 * same steps: a local table of member-path pairs, a new empty output object and one
 * CopyValue.CopyTo call. They share no state, so they can be called in any order, and the private
 * constructor leaves the static methods as the only way to use the class.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
	/// <summary>
	/// 認証の動詞用のメッセージクラス
	/// </summary>
    class EventAuthenticateParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventAuthenticateParameter()
        {
        }
        /// <summary>
        /// 認証のIF呼出クラスに変換
        /// </summary>
        /// <param name="input">メッセージクラス</param>
        /// <returns>認証のIFのReqクラス</returns>
        public static IF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {
            // Fourteen rows map each DevReqExtAuthenticate member on the left to the same-named
            // ReqAuthenticate member on the right, for example User to User and AuthParameterList
            // to AuthParameterList.
            string[,] changeTags = {
                 {"DevReqExtAuthenticate.Session","ReqAuthenticate.Session"},
                 {"DevReqExtAuthenticate.ApplicationRegistration","ReqAuthenticate.ApplicationRegistration"},
                 {"DevReqExtAuthenticate.DeviceInformation","ReqAuthenticate.DeviceInformation"},
                 {"DevReqExtAuthenticate.User","ReqAuthenticate.User"},
                 {"DevReqExtAuthenticate.Langcode","ReqAuthenticate.Langcode"},
                 {"DevReqExtAuthenticate.CustomAuthValue","ReqAuthenticate.CustomAuthValue"},
                 {"DevReqExtAuthenticate.CustomValue","ReqAuthenticate.CustomValue"},
                 {"DevReqExtAuthenticate.AuthenticationDevice","ReqAuthenticate.AuthenticationDevice"},
                 {"DevReqExtAuthenticate.FileName","ReqAuthenticate.FileName"},
                 {"DevReqExtAuthenticate.theSignedForm","ReqAuthenticate.theSignedForm"},
                 {"DevReqExtAuthenticate.AnyParameterList","ReqAuthenticate.AnyParameterList"},
                 {"DevReqExtAuthenticate.Screen","ReqAuthenticate.Screen"},
                 {"DevReqExtAuthenticate.ExtUserAttributeInfo","ReqAuthenticate.ExtUserAttributeInfo"},
                 {"DevReqExtAuthenticate.AuthParameterList","ReqAuthenticate.AuthParameterList"}
             };
            IF.ReqAuthenticateNS.ReqAuthenticate output = new IF.ReqAuthenticateNS.ReqAuthenticate();
            // The false flag goes with a table whose left column names the input type, as in the
            // other request converters.
            new CopyValue().CopyTo(false, changeTags, input, output);
            return output;
        }
        /// <summary>
        /// メッセージクラスに変換
        /// </summary>
        /// <param name="input">認証のIFのResクラス</param>
        /// <returns>メッセージクラス</returns>
        public static DevResExtAuthenticate ToResMessage(IF.ResAuthenticateNS.ResAuthenticate input)
        {
            // Here the left column names members of the output DevResExtAuthenticate and the right
            // column names members of the input ResAuthenticate, which reverses the request table.
            // The ten rows include Result, AuthenticationState and UserDataInfo. AnyParameterList
            // and AuthParameterList appear in both tables.
            string[,] changeTags = {
               {"DevResExtAuthenticate.Result","ResAuthenticate.Result"},
               {"DevResExtAuthenticate.ParameterReset","ResAuthenticate.ParameterReset"},
               {"DevResExtAuthenticate.AuthenticationState","ResAuthenticate.AuthenticationState"},
               {"DevResExtAuthenticate.User","ResAuthenticate.User"},
               {"DevResExtAuthenticate.Track","ResAuthenticate.Track"},
               {"DevResExtAuthenticate.Message","ResAuthenticate.Message"},
               {"DevResExtAuthenticate.UserInformation","ResAuthenticate.UserInformation"},
               {"DevResExtAuthenticate.AnyParameterList","ResAuthenticate.AnyParameterList"},
               {"DevResExtAuthenticate.AuthParameterList","ResAuthenticate.AuthParameterList"},
               {"DevResExtAuthenticate.UserDataInfo","ResAuthenticate.UserDataInfo"}
            };
            DevResExtAuthenticate output = new DevResExtAuthenticate();
            // True is passed with this reversed table, the same as in every other response
            // converter in the namespace.
            new CopyValue().CopyTo(true, changeTags, input, output);
            return output;
        }
    }
}

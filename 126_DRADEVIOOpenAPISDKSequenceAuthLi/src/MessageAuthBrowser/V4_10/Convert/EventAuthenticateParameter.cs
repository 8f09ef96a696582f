using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /**
     * class EventAuthenticateParameter
     *  
     **/
    class EventAuthenticateParameter
    {
        /**
         * コンストラクタ
         * 
         * */
        private EventAuthenticateParameter()
        {
            // 何もしない。
        }

        /**
         * function ToReqSdkIF
         * 認証時のパラメータ変換を行う(Message→Req)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevReqExtAuthenticate.Session", "ReqAuthenticate.Session"},
                {"DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration"},
                {"DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation"},
                {"DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode"},
                {"DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue"},
                {"DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue"},
                {"DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice"},
                {"DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName"},
                {"DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm"},
                {"DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList"},
                {"DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo"},
                {"DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList"}
            };

            /* 出力パラメータ生成 */
            var ret = new IF.ReqAuthenticateNS.ReqAuthenticate();

            /* パラメータコピー */
            new CopyValue().CopyTo(false, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
        /**
         * function ToResMessage
         * 認証時のパラメータ変換を行う(Res → Message)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevResExtAuthenticate.Result", "ResAuthenticate.Result"},
                {"DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState"},
                {"DevResExtAuthenticate.User", "ResAuthenticate.User" },
                {"DevResExtAuthenticate.Track", "ResAuthenticate.Track" },
                {"DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation"},
                {"DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList"},
                {"DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList"},
                {"DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo"},
                {"DevResExtAuthenticate.UserAuthority", "ResAuthenticate.UserAuthority"}
            };

            /* 出力パラメータ生成 */
            var ret = new MessageAuthBrowser4_10Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();

            /* パラメータコピー */
            new CopyValue().CopyTo(true, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
    }
}

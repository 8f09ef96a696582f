using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /**
     * class EventGetUserConfigurationParameter
     *  
     **/
    class EventGetUserConfigurationParameter
    {
        /**
         * コンストラクタ
         * 
         * */
        private EventGetUserConfigurationParameter()
        {
            // 何もしない。
        }

        /**
         * function ToReqSdkIF
         * ユーザー設定取得時のパラメータ変換を行う(Message → Req)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"}
            };

            /* 出力パラメータ生成 */
            var ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration();

            /* パラメータコピー */
            new CopyValue().CopyTo(false, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }

        /**
         * function ToResMessage
         * ユーザー設定取得時のパラメータ変換を行う(Res → Message)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS.ResGetUserConfiguration input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"},
                {"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"}
            };

            /* 出力パラメータ生成 */
            var ret = new MessageAuthBrowser4_10Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();

            /* パラメータコピー */
            new CopyValue().CopyTo(true, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
    }
}

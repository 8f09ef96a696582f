using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /**
     * class EventGetFunctionLimitationParameter
     *  
     **/
    class EventGetFunctionLimitationParameter
    {
        /**
         * コンストラクタ
         * 
         * */
        private EventGetFunctionLimitationParameter()
        {
            // 何もしない。
        }
        /**
         * function ToResMessage
         * 機能制限情報取得時のパラメータ変換を行う(Res → Message)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result"},
                {"DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User"},
                {"DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation"}
            };

            /* 出力パラメータ生成 */
            var ret = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();

            /* パラメータコピー */
            new CopyValue().CopyTo(true, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }

        /**
         * function ToReqSdkIF
         * 機能制限情報取得時のパラメータ変換を行う(Message→Req)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User"}
            };

            /* 出力パラメータ生成 */
            var ret = new IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();

            /* パラメータコピー */
            new CopyValue().CopyTo(false, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
    }
}

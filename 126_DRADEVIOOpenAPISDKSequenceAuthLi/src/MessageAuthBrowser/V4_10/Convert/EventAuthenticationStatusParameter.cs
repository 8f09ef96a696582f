using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /**
     * class EventAuthenticationStatusParameter
     *  
     **/
    class EventAuthenticationStatusParameter
    {
        /**
         * コンストラクタ
         * 
         * */
        private EventAuthenticationStatusParameter()
        {
            // 何もしない。
        }

        /**
         * function ToReqSdkIF
         * 認証ステータスパラメータ変換を行う(Message→Req)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm"}
            };

            /* 出力パラメータ生成 */
            var ret = new IF.RptAuthenticationStatusNS.RptAuthenticationStatus();

            /* パラメータコピー */
            new CopyValue().CopyTo(false, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }

    }
}

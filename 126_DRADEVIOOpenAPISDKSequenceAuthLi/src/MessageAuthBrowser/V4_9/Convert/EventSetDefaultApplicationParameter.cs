/*
 * Converts the set-default-application exchange in both directions. ToReqSdkIF maps six members of
 * the message-library request, including DefaultApplicationInfo, Track and Langcode, into the
 * SDK's ReqSetDefaultApplication. ToResMessage maps Result and Message from the SDK's
 * ResSetDefaultApplication back into the message-library response. Both follow the same steps:
 * build a two-column path table, create an empty target, call CopyValue.CopyTo with a direction
 * flag and return the target.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// EventSetDefaultApplication引数設定クラス
    /// </summary>
    class EventSetDefaultApplicationParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {

        }
        #endregion

        #region ToReqSdkIF

        /// <summary>
        /// 要求メッセージからリクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求メッセージ</param>
        /// <returns>要求情報I/F</returns>
        public static IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
        {
            // There are six rows. In every row the member part after the dot is spelled
            // identically on both sides, Langcode included.
            String[,] param = new String[,]
            {
                  { "DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration" }
                , { "DevReqExtSetDefaultApplication.DeviceInformation",       "ReqSetDefaultApplication.DeviceInformation"       }
                , { "DevReqExtSetDefaultApplication.User",                    "ReqSetDefaultApplication.User"                    }
                , { "DevReqExtSetDefaultApplication.DefaultApplicationInfo",  "ReqSetDefaultApplication.DefaultApplicationInfo"  }
                , { "DevReqExtSetDefaultApplication.Track",                   "ReqSetDefaultApplication.Track"                   }
                , { "DevReqExtSetDefaultApplication.Langcode",                "ReqSetDefaultApplication.Langcode"                }
            }; // パラメーター定義

            // A new SDK request object is created per call and handed to the caller.
            IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication tempIfInfo = new IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();

            CopyValue deviceCopy = new CopyValue();
            // The flag is false because the copy runs from the message-library request into the
            // SDK request.
            deviceCopy.CopyTo(false, param, input, tempIfInfo);

            return tempIfInfo;
        }
        #endregion

        #region ToResMessage

        /// <summary>
        /// 戻り値主メッセージクラスへ戻り値設定
        /// </summary>
        /// <param name="input">SDKS戻り値</param>
        /// <returns>戻り値主メッセージクラス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS.ResSetDefaultApplication input)
        {
            // Unlike the other single-field response tables here, this one carries a Message row
            // besides Result.
            String[,] param = new String[,]
            {
                  { "DevResExtSetDefaultApplication.Result",  "ResSetDefaultApplication.Result"  }
                , { "DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message" }
            }; // パラメーター定義

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication tempResMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();

            CopyValue deviceCopy = new CopyValue();
            // The flag is true because the copy runs from the SDK result into the message-library
            // response.
            deviceCopy.CopyTo(true, param, input, tempResMessage);

            return tempResMessage;
        }
        #endregion
    }
}

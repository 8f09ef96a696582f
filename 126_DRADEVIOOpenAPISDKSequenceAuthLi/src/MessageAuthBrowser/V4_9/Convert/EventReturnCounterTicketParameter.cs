/*
 * Converts both directions for returning a counter ticket. ToResMessage copies User and Result
 * from the SDK's ResReturnCounterTicket into the message-library response. ToReqSdkIF copies five
 * request members from the message-library request into the SDK's ReqReturnCounterTicket. Each
 * call builds its own path table and result object and delegates the copying to a new CopyValue
 * instance, so this class holds no state between calls.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// EventReturnCounterTicket引数設定クラス
    /// </summary>
    class EventReturnCounterTicketParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private EventReturnCounterTicketParameter()
        {

        }
        #endregion
        #region ToResMessage

        /// <summary>
        /// 戻り値主メッセージクラスへ戻り値設定
        /// </summary>
        /// <param name="input">SDKS戻り値</param>
        /// <returns>戻り値主メッセージクラス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket input)
        {
            // There are two rows, User then Result. The left column names the message-library
            // response even though the copy runs from the SDK result.
            String[,] param = new String[,]
            {
                  { "DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User" }
                , { "DevResExtReturnCounterTicket.Result",   "ResReturnCounterTicket.Result"   }
            }; // パラメーター定義

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket tempResMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();

            CopyValue deviceCopy = new CopyValue();
            // The flag is true because the input is the SDK result and the output is the
            // message-library response.
            deviceCopy.CopyTo(true, param, input, tempResMessage);

            return tempResMessage;
        }
        #endregion

        #region ToReqSdkIF

        /// <summary>
        /// 要求メッセージからリクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求メッセージ</param>
        /// <returns>要求情報I/F</returns>
        public static IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
        {
            // NotifyCounterID and CounterTicket are added to the usual application, device and
            // user rows; these are what the SDK request gets beyond those three.
            String[,] param = new String[,]
            {
                  { "DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration" }
                , { "DevReqExtReturnCounterTicket.DeviceInformation",       "ReqReturnCounterTicket.DeviceInformation"       }
                , { "DevReqExtReturnCounterTicket.User",                    "ReqReturnCounterTicket.User"                    }
                , { "DevReqExtReturnCounterTicket.NotifyCounterID",         "ReqReturnCounterTicket.NotifyCounterID"         }
                , { "DevReqExtReturnCounterTicket.CounterTicket",           "ReqReturnCounterTicket.CounterTicket"           }
            }; // パラメーター定義

            IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket tempIfInfo = new IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();

            CopyValue deviceCopy = new CopyValue();
            // The flag is false because the input is the message-library request.
            deviceCopy.CopyTo(false, param, input, tempIfInfo);

            return tempIfInfo;
        }
        #endregion
    }
}

/*
 * Converts both directions of the counter-notification exchange. ToReqSdkIF turns the incoming
 * message-library request into the SDK's ReqNotifyCounter, and ToResMessage turns the SDK's
 * ResNotifyCounter back into the message-library response. Both methods build a two-column path
 * table, create an empty result object, pass table, input and result to a new CopyValue, and
 * return the filled result. The request table has seventeen rows and the response table three, so
 * most request fields have no counterpart in the reply.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// EventNotifyCounter引数設定クラス
    /// </summary>
    class EventNotifyCounterParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private EventNotifyCounterParameter()
        {

        }
        #endregion

        #region ToResMessage

        /// <summary>
        /// 戻り値主メッセージクラスへ戻り値設定
        /// </summary>
        /// <param name="input">SDKS戻り値</param>
        /// <returns>戻り値主メッセージクラス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS.ResNotifyCounter input)
        {
            // There are three rows: Result, User and NotifyJobInfo. The left column names the
            // message-library response type and the right the SDK result type, even though data
            // here flows from the SDK result.
            String[,] param = new String[,]
            {
                  { "DevResExtNotifyCounter.Result", "ResNotifyCounter.Result" }
                , { "DevResExtNotifyCounter.User",   "ResNotifyCounter.User"   }
                , { "DevResExtNotifyCounter.NotifyJobInfo",   "ResNotifyCounter.NotifyJobInfo"   }
            }; // パラメーター定義

            // A new response object is created on each call, so calls share no result state.
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter tempResMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();

            CopyValue deviceCopy = new CopyValue();
            // The flag is true because the copy runs from the SDK type to the message-library
            // type. The table still keeps message-library paths on the left, so only the flag and
            // the argument types differ from the request conversion below.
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
        public static IF.ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {
            // There are seventeen rows, each mapping a member to the same-named member, including
            // Counter, Account and CounterFullFlag. A new request field needs a row here written
            // in the same Type.Member form as its neighbours.
            String[,] param = new String[,]
            {
                  { "DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration" }
                , { "DevReqExtNotifyCounter.DeviceInformation",       "ReqNotifyCounter.DeviceInformation"       }
                , { "DevReqExtNotifyCounter.User",                    "ReqNotifyCounter.User"                    }
                , { "DevReqExtNotifyCounter.LargeUser",               "ReqNotifyCounter.LargeUser"               }
                , { "DevReqExtNotifyCounter.ServerDownFlag",          "ReqNotifyCounter.ServerDownFlag"          }
                , { "DevReqExtNotifyCounter.CacheCustomAuthSetting",  "ReqNotifyCounter.CacheCustomAuthSetting"  }
                , { "DevReqExtNotifyCounter.NotifyCounterID",         "ReqNotifyCounter.NotifyCounterID"         }
                , { "DevReqExtNotifyCounter.NotifyJobInfo",           "ReqNotifyCounter.NotifyJobInfo"           }
                , { "DevReqExtNotifyCounter.UnitSize",                "ReqNotifyCounter.UnitSize"                }
                , { "DevReqExtNotifyCounter.Track",                   "ReqNotifyCounter.Track"                   }
                , { "DevReqExtNotifyCounter.AnyParameterList",        "ReqNotifyCounter.AnyParameterList"        }
                , { "DevReqExtNotifyCounter.UserName",                "ReqNotifyCounter.UserName"                }
                , { "DevReqExtNotifyCounter.FileName",                "ReqNotifyCounter.FileName"                }
                , { "DevReqExtNotifyCounter.Counter",                 "ReqNotifyCounter.Counter"                 }
                , { "DevReqExtNotifyCounter.Account",                 "ReqNotifyCounter.Account"                 }
                , { "DevReqExtNotifyCounter.CounterFullFlag",                 "ReqNotifyCounter.CounterFullFlag"                 }
                , { "DevReqExtNotifyCounter.ExecutionUser",           "ReqNotifyCounter.ExecutionUser"           }
            }; // パラメーター定義

            IF.ReqNotifyCounterNS.ReqNotifyCounter tempIfInfo = new IF.ReqNotifyCounterNS.ReqNotifyCounter();

            CopyValue deviceCopy = new CopyValue();
            // The flag is false because the input is the message-library request and the output is
            // the SDK request.
            deviceCopy.CopyTo(false, param, input, tempIfInfo);

            return tempIfInfo;
        }
        #endregion
    }
}

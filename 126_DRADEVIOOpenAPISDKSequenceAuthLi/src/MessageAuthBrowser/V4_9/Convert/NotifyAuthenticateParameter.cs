/*
 * Builds the message-library AppReqExtNotifyAuthenticate request from the SDK's
 * ReqNotifyAuthenticate, the opposite direction to the event converters that turn incoming
 * requests into SDK types. Twelve member paths, covering authentication device and state, user
 * data and parameter lists, are listed in a table and copied by CopyValue.CopyTo into a new
 * request object.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// NotifyAuthenticate引数設定クラス
    /// </summary>
    class NotifyAuthenticateParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private NotifyAuthenticateParameter()
        {

        }
        #endregion

        #region ToReqMessage

        /// <summary>
        /// リクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求情報I/F</param>
        /// <returns>要求メッセージ</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ToReqMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input
        )
        {
            // Every row keeps the same member name on both sides. The extra space before the comma
            // in the UserInformation row is outside the string and has no effect.
            String[,] param = new String[,]
            {
                  { "AppReqExtNotifyAuthenticate.ApplicationRegistration", "ReqNotifyAuthenticate.ApplicationRegistration" }
                , { "AppReqExtNotifyAuthenticate.AuthenticationDevice",    "ReqNotifyAuthenticate.AuthenticationDevice"    }
                , { "AppReqExtNotifyAuthenticate.ConfirmConnectType",      "ReqNotifyAuthenticate.ConfirmConnectType"      }
                , { "AppReqExtNotifyAuthenticate.AuthenticationState",     "ReqNotifyAuthenticate.AuthenticationState"     }
                , { "AppReqExtNotifyAuthenticate.User",                    "ReqNotifyAuthenticate.User"                    }
                , { "AppReqExtNotifyAuthenticate.Track",                   "ReqNotifyAuthenticate.Track"                   }
                , { "AppReqExtNotifyAuthenticate.Message",                 "ReqNotifyAuthenticate.Message"                 }
                , { "AppReqExtNotifyAuthenticate.UserInformation" ,        "ReqNotifyAuthenticate.UserInformation"         }
                , { "AppReqExtNotifyAuthenticate.AnyParameterList",        "ReqNotifyAuthenticate.AnyParameterList"        }
                , { "AppReqExtNotifyAuthenticate.AuthParameterList",       "ReqNotifyAuthenticate.AuthParameterList"       }
                , { "AppReqExtNotifyAuthenticate.UserDataInfo",            "ReqNotifyAuthenticate.UserDataInfo"            }
                , { "AppReqExtNotifyAuthenticate.UserAuthority",           "ReqNotifyAuthenticate.UserAuthority"           }

            }; // パラメーター定義

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate temp = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate();
            CopyValue appCopy = new CopyValue();
            // The flag is true because the input is the SDK request and the output is the
            // message-library request; the left column still names the output type.
            appCopy.CopyTo(true, param, input, temp);

            // Nothing else is set on the result after the copy, so any member outside the twelve
            // rows stays as CopyTo and the constructor leave it.
            return temp;
        }
        #endregion
    }
}

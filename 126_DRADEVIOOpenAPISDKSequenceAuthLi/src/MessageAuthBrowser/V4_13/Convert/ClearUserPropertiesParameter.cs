/*
 * ClearUserPropertiesParameter converts an SDK ReqClearUserProperties into the
 * MessageAuthBrowser4_13Library AppReqExtClearUserProperties. It passes a six-row relation table,
 * pairing each message-side member path with its SDK-side path, to CopyValue.CopyTo. It works in
 * one direction only, and the private constructor keeps it static-only.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert;
using SdkIFClearUserProperties = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS;
using AppReqExtClearUserPropertiesNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtClearUserPropertiesNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// 認証対象のユーザープロパティの削除情報をAppReqExtClearUserPropertiesに置き換えるクラス
    /// </summary>
    internal class ClearUserPropertiesParameter
    {
        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        private ClearUserPropertiesParameter() {
        }
        /// <summary>
        /// 認証対象のユーザープロパティの削除情報をAppReqExtClearUserPropertiesに置き換えます。
        /// </summary>
        /// <param name="input">ReqClearUserProperties</param>
        /// <returns>AppReqExtClearUserProperties</returns>
        public static AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties ToReqMessage(SdkIFClearUserProperties.ReqClearUserProperties input) {
            //文字列を置き換え
            string[,] relation = new string[6, 2] { 
                {"AppReqExtClearUserProperties.User", "ReqClearUserProperties.User" }
                , {"AppReqExtClearUserProperties.UserList", "ReqClearUserProperties.UserList" }
                , {"AppReqExtClearUserProperties.ClearAllProperties", "ReqClearUserProperties.ClearAllProperties" }
                , {"AppReqExtClearUserProperties.BoxProcessing", "ReqClearUserProperties.BoxProcessing" }
                , {"AppReqExtClearUserProperties.CacheProcessing", "ReqClearUserProperties.CacheProcessing" }
                , {"AppReqExtClearUserProperties.ProcessResultNotifyInformation", "ReqClearUserProperties.ProcessResultNotifyInformation" }
            };
            //値置き換え
            AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties result = new AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties();
            // The table does not cover OperatorInfo or FunctionVersion, so a caller that needs an
            // auth key or version must set them on the returned object after this copy.
            new CopyValue().CopyTo(true, relation, input, result);
            return result;
        }
    }
}

/*
 * Converts the control-data exchange between the message library and the SDK. ToReqSdkIF maps a
 * DevReqExtGetControlData into the SDK's ReqGetControlData. ToResMessage maps the SDK's
 * ResGetControlData back into a DevResExtGetControlData. Both methods build a local string table
 * of "Type.Member" pairs, create an empty result, and delegate to CopyValue.CopyTo with a
 * direction-specific flag. The class has no instances and no shared state.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventGetControlDataParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventGetControlDataParameter()
        {
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DevResExtGetControlData ToResMessage
             (ResGetControlData input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevResExtGetControlData.Result",
                    "ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData",
                    "ResGetControlData.SelectionData"}
            };
            // A new response object is created per call and returned.
            DevResExtGetControlData result = new DevResExtGetControlData();
            // Passes true, as every ToResMessage here does. The two rows cover Result and
            // SelectionData.
            new CopyValue().CopyTo(true, copy, input, result);

            // Returns the object given to CopyTo.
            return result;
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static ReqGetControlData ToReqSdkIF
             (DevReqExtGetControlData input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevReqExtGetControlData.ApplicationRegistration",
                    "ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation",
                    "ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition",
                    "ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode",
                    "ReqGetControlData.Langcode"}
            };
            // A fresh SDK request object is created per call.
            ReqGetControlData result = new ReqGetControlData();
            // Passes false, with the input type in the first column. The four rows pair
            // identically named members, including ObtainCondition and Langcode. Because the names
            // are plain strings, the compiler will not flag a renamed member.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the instance passed to CopyTo.
            return result;
        }
    }

}

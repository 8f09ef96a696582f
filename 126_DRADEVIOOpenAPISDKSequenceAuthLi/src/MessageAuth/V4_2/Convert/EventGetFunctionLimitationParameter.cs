/*
 * Converts both directions of the function-limitation event between device messages and SDK
 * interface types. ToResMessage copies Result, User and FunctionLimitation from a
 * ResGetFunctionLimitation into a new DevResExtGetFunctionLimitation. ToReqSdkIF copies
 * ApplicationRegistration, DeviceInformation and User from a DevReqExtGetFunctionLimitation into a
 * new ReqGetFunctionLimitation. Each method hands its string table, input and target to
 * CopyValue.CopyTo. It passes true when the table's first column names the returned type and false
 * when it names the input.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// Declared with no access modifier, so the class is internal by default and visible only
    /// inside its assembly.
    /// </summary>
    class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// Private so that no instance can be made from outside; both conversions are static.
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        /// <summary>
        /// EventGetFunctionLimitationの応答IFから応答電文へ値をコピーする
        /// </summary>
        ///
        /// <param name="input">機能制限情報取得結果</param>
        ///
        /// <returns>EventGetFunctionLimitationの応答電文</returns>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result"},
                {"DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User"},
                {"DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation"},
            };
            // The table above lists this reply type first and ResGetFunctionLimitation second,
            // which goes with the true flag below.
            DevResExtGetFunctionLimitation newSdkIF = new DevResExtGetFunctionLimitation();

            // 値コピー実施
            new CopyValue().CopyTo(true, copyTable, input, newSdkIF);
            // No check is made on the input; what null produces depends on CopyValue.CopyTo.
            return newSdkIF;

        }

        /// <summary>
        /// EventGetFunctionLimitationの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">機能制限情報取得要求</param>
        ///
        /// <returns>EventGetFunctionLimitationの要求IF</returns>
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User"},
            };
            // The request table lists the input type first, so the call below passes false.
            ReqGetFunctionLimitation newSdkIF = new ReqGetFunctionLimitation();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable, input, newSdkIF);
            // A fresh ReqGetFunctionLimitation is returned per call, so callers never share it.
            return newSdkIF;

        }
    }

}

/*
 * Converts ReturnCounterTicket messages both ways. ToReqSdkIF maps the Device-aliased request onto
 * the sequence library's ReqReturnCounterTicket. ToResMessage maps ResReturnCounterTicket onto the
 * DevResult-aliased response. Each method builds a path-pair table, creates an empty target, lets
 * CopyValue.CopyTo fill it from the input, and returns it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtReturnCounterTicketNS;
using DevResult = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtReturnCounterTicketNS;
using ResSeq = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// ReturnCounterTicket変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventReturnCounterTicketParameter
    {
        /// <summary>
        /// Private so that no instance can be created; both conversions are static.
        /// </summary>
        private EventReturnCounterTicketParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// ResReturnCounterTicketからDevResExtReturnCounterTicketへの変換
        /// </summary>
        /// <param name="input">ResReturnCounterTicket</param>
        /// <returns>変換したDevResExtReturnCounterTicketを返します。</returns>
        public static DevResult.DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            // Output paths are in the first column. User is listed before Result, and only these
            // two properties are named.
            string[,] namelist = new string[,]{
					{ "DevResExtReturnCounterTicket.User" , "ResReturnCounterTicket.User" },
					{ "DevResExtReturnCounterTicket.Result" , "ResReturnCounterTicket.Result" },
			};
            DevResult.DevResExtReturnCounterTicket ret = new DevResult.DevResExtReturnCounterTicket();
            // true goes with the output-first column order of this table.
            new CopyValue().CopyTo(true, namelist,input, ret);
            return ret;
        }
        #endregion
        #region コンバートメソッド
        /// <summary>
        /// DevReqExtReturnCounterTicketからReqReturnCounterTicketへの変換
        /// </summary>
        /// <param name="input">DevReqExtReturnCounterTicket</param>
        /// <returns>変換したReqReturnCounterTicketを返します。</returns>
        public static ResSeq.ReqReturnCounterTicket ToReqSdkIF(Device.DevReqExtReturnCounterTicket input)
        {
            // Five input-first rows. NotifyCounterID and CounterTicket follow the application,
            // device and user rows.
            string[,] namelist = new string[,]{
					{ "DevReqExtReturnCounterTicket.ApplicationRegistration" , "ReqReturnCounterTicket.ApplicationRegistration" },
					{ "DevReqExtReturnCounterTicket.DeviceInformation" , "ReqReturnCounterTicket.DeviceInformation" },
					{ "DevReqExtReturnCounterTicket.User" , "ReqReturnCounterTicket.User" },
					{ "DevReqExtReturnCounterTicket.NotifyCounterID" , "ReqReturnCounterTicket.NotifyCounterID" },
					{ "DevReqExtReturnCounterTicket.CounterTicket" , "ReqReturnCounterTicket.CounterTicket" },
			};
            // ResSeq is the alias for the ReqReturnCounterTicketNS namespace, so this is the
            // sequence library's request object.
            ResSeq.ReqReturnCounterTicket ret = new ResSeq.ReqReturnCounterTicket();
            // false matches the input-first order of the request table.
            new CopyValue().CopyTo(false,namelist, input, ret);
            return ret;
        }
        #endregion
    }
}

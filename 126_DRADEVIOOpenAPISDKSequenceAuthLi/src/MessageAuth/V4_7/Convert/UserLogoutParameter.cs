/*
 * Builds the outgoing AppReqExtUserLogout message from a ReqUserLogout. It names only
 * ApplicationRegistration in the table passed to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.AppReqExtUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class UserLogoutParameter
    {
        private UserLogoutParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static AppReqExtUserLogout ToReqMessage(ReqUserLogout input)
        {
            string[,] name = new string[,] {
                {"AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration"},
            };
            AppReqExtUserLogout output = new AppReqExtUserLogout();
            // true because the interface type is the source and the message type the target.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }
    }
}

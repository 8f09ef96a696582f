/*
 * Converts the get-screen exchange in both directions. A DevReqExtGetScreen request becomes a
 * ReqGetScreen, and a ResGetScreen answer becomes a DevResExtGetScreen. Each method builds a
 * member-path table with the message type in the first column, creates an empty target, and calls
 * CopyValue.CopyTo with false when the message is the source and true when it is the target.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// GetScreenのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventGetScreenParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventGetScreenParameter()
        {
        }

#region override method

        /// <summary>
        /// DevReqExtGetScreen[メッセージ]からReqGetScreen[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevReqExtGetScreen</param>
        /// <returns>ReqGetScreen</returns>
        public static ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
        {
            // There are four rows. EventInfo and Langcode are carried over in addition to the two
            // blocks that most requests share.
            string[,] convList = 
            {
                { "DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration" }
                ,{ "DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation" }
                ,{ "DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo" }
                ,{ "DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode" }
            };

            ReqGetScreen output = new ReqGetScreen();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

        /// <summary>
        /// ResGetScreen[シーケンス]からDevResExtGetScreen[メッセージ]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">ResGetScreen</param>
        /// <returns>DevResExtGetScreen</returns>
        public static DevResExtGetScreen ToResMessage(ResGetScreen input)
        {
            // There are three rows, so Result, Screen and PreCheck are the only members named for
            // the response message.
            string[,] convList = 
            {
                { "DevResExtGetScreen.Result", "ResGetScreen.Result" }
                ,{ "DevResExtGetScreen.Screen", "ResGetScreen.Screen" }
                ,{ "DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck" }
            };

            DevResExtGetScreen output = new DevResExtGetScreen();

            CopyValue copy = new CopyValue();
            // The flag is true because the output is the first-column type.
            copy.CopyTo(true, convList, input, output);

            return output;
        }

#endregion
    }
}

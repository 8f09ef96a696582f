/*
 * Converts the device-information type AppResExtGetDeviceInfo into the SDK interface type
 * IF.DeviceInfoNS.DeviceInfo. Its one static method builds a table of member-path pairs, creates
 * an empty output object and passes the table, the input and the output to CopyValue.CopyTo, which
 * fills the output. The private constructor means the class cannot be instantiated, and nothing is
 * kept between calls.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    /// <summary>
    ///　デバイス情報取得の動詞用のメッセージクラス
    /// </summary>
    class DeviceInfoParameter
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private DeviceInfoParameter()
        {
        }
        /// <summary>
        /// デバイス情報取得のIFクラスに変換
        /// </summary>
        /// <param name="input">デバイス情報取得のクラス</param>
        /// <returns>デバイス情報取得のIFクラス</returns>
        public static IF.DeviceInfoNS.DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each row pairs a path on the input type, in the left column, with the same-named
            // path on the output type, in the right column. For example, the HDD row links
            // AppResExtGetDeviceInfo.HDD to DeviceInfo.HDD. The table has 15 rows and is a local
            // array, so it is rebuilt on every call.
            string[,] changeTags = {
                {"AppResExtGetDeviceInfo.DeviceInformation","DeviceInfo.DeviceInformation"},
                {"AppResExtGetDeviceInfo.ScannerInformation","DeviceInfo.ScannerInformation"},
                {"AppResExtGetDeviceInfo.OpenAPIInformation","DeviceInfo.OpenAPIInformation"},
                {"AppResExtGetDeviceInfo.AuthenticationInformation","DeviceInfo.AuthenticationInformation"},
                {"AppResExtGetDeviceInfo.PanelInformation","DeviceInfo.PanelInformation"},
                {"AppResExtGetDeviceInfo.NetworkInformation","DeviceInfo.NetworkInformation"},
                {"AppResExtGetDeviceInfo.ScanFunctionInformation","DeviceInfo.ScanFunctionInformation"},
                {"AppResExtGetDeviceInfo.UserContact","DeviceInfo.UserContact"},
                {"AppResExtGetDeviceInfo.SupportFunction","DeviceInfo.SupportFunction"},
                {"AppResExtGetDeviceInfo.HDD","DeviceInfo.HDD"},
                {"AppResExtGetDeviceInfo.AuthenticationDeviceList","DeviceInfo.AuthenticationDeviceList"},
                {"AppResExtGetDeviceInfo.Capability","DeviceInfo.Capability"},
                {"AppResExtGetDeviceInfo.PrintFunctionInformation","DeviceInfo.PrintFunctionInformation"},
                {"AppResExtGetDeviceInfo.InputStringLimitation","DeviceInfo.InputStringLimitation"},
                {"AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation"}
            };
            IF.DeviceInfoNS.DeviceInfo output = new IF.DeviceInfoNS.DeviceInfo();
            // A new CopyValue is created for each call. False is the flag every converter in this
            // namespace passes when the left column names the input type, and the response
            // converters, whose left column names the output type, pass true.
            new CopyValue().CopyTo(false, changeTags, input, output);
            return output;
        }
    }
}

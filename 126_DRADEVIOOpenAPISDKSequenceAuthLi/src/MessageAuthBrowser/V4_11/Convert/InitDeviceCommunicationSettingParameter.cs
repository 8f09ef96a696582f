/*
 * Converts the SDK's DeviceCommunicationSetting into the V4_11 message library's type of the same
 * name. The generic CopyValue.CopyTo pass maps SendSetting, ReceiveSetting and
 * FunctionVersionSetting. After that, SslProtocolType is assigned explicitly on the send and
 * receive settings whenever the input has them. The order matters because those assignments write
 * into result.SendSetting and result.ReceiveSetting, which must already exist by that point. The
 * class has a public constructor but only a static method.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// 通信情報設定（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InitDeviceCommunicationSettingParameter()
        {
        }
        #endregion

        #region Method

        #region Initialize
        /// <summary>
        /// 通信情報設定(InitializeCommon)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // Identical paths on both sides because the types share the name. These three
            // top-level members are all that the generic copy is given.
            string[,] relateListMessageToSdkIF =
            {
                { "DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting" },
                { "DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting" },
                { "DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting" }
            };
            
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();

            CopyValue copy = new CopyValue();
            // This must run before the SslProtocolType lines, which write into sub-objects of
            // result.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);
            // SslProtocolTypeはEnum型なので必要に応じて変換
            if (input.SendSetting != null)
            {
                // Reading input.SendSetting means input itself must not be null. This line assumes
                // result.SendSetting is already non-null whenever input.SendSetting is non-null.
                // The value is assigned as is, with no lookup or mapping between enum values.
                result.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }

            if (input.ReceiveSetting != null)
            {
                // Same handling as the send side. It is skipped when input.ReceiveSetting is null,
                // so a null ReceiveSetting leaves the result's field as the copy left it.
                result.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }

            // The result combines the table-driven copy with the two explicit SslProtocolType
            // assignments.
            return result;
        }
        #endregion

        #endregion
    }
}

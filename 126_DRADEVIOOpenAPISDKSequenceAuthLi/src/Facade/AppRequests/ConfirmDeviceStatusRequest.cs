using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// 機器状態確認のリクエストのクラス
    /// </summary>
    public class ConfirmDeviceStatusRequest : ConfirmStatusRequest
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfirmDeviceStatusRequest()
            : base(ConfirmType.Device)
        {
        }
    }
}

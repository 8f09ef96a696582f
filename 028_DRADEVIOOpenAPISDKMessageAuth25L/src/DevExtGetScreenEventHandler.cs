using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.BaseLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth2_5Library
{
    /// <summary>
    /// GetScreen受信時の通知ハンドラです。
    /// </summary>
    /// <param name="sender">呼出し元</param>
    /// <param name="e">通知データ</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
}

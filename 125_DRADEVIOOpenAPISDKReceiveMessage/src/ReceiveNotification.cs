#region Using directives


using DRADEVIO.BaseLibrary;
using DRADEVIO.CommonLibrary;
#endregion

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    /// <summary>
    /// Device Report Message Event Handler
    /// </summary>
    public delegate void DevRptMessageEventHandler(object sender, DevReportEventArgs e);

    /// <summary>
    /// Device Request Message Event Handler
    /// </summary>
    public delegate void DevReqMessageEventHandler(object sender, DevRequestEventArgs e);
}

using DRADEVIO.OpenAPISDK.MessagePullBrowser1_0Library.IF.DeviceCommunicationSettingNS;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser1_0Library
{
    /// <summary>Uses “GetScreen”.</summary>
    /// <value>GetScreen</value>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    /// <summary>Uses “CloseScreen”.</summary>
    /// <value>CloseScreen</value>
    public delegate void CloseScreenEventHandler(object sender, DevExtCloseScreenEventArgs e);

    /// <summary>Uses “GetData”.</summary>
    /// <value>GetData</value>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);

    /// <summary>Uses “SetPrintLimitation”.</summary>
    /// <value>SetPrintLimitation</value>
    public delegate void SetPrintLimitationEventHandler(object sender, DevExtSetPrintLimitationEventArgs e);

    /// <summary>Uses “ConfirmStartJob”.</summary>
    /// <value>ConfirmStartJob</value>
    public delegate void ConfirmStartJobEventHandler(object sender, DevExtConfirmStartJobEventArgs e);

    /// <summary>Uses “StartJob”.</summary>
    /// <value>StartJob</value>
    public delegate void StartJobEventHandler(object sender, DevExtStartJobEventArgs e);

    /// <summary>Uses “NotifyCloseScreen”.</summary>
    /// <value>NotifyCloseScreen</value>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);

    /// <summary>Uses “JobStatus”.</summary>
    /// <value>JobStatus</value>
    public delegate void JobStatusEventHandler(object sender, DevExtJobStatusEventArgs e);

    /// <summary>Uses “Authenticate”.</summary>
    /// <value>Authenticate</value>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);

    /// <summary>Uses “Connect”.</summary>
    /// <value>Connect</value>
    public delegate void ConnectEventHandler(object sender, DevExtConnectEventArgs e);

    /// <summary>Uses “Disconnect”.</summary>
    /// <value>Disconnect</value>
    public delegate void DisconnectEventHandler(object sender, DevExtDisconnectEventArgs e);

}

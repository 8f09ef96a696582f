/*
 * Declares eleven delegate signatures for device events. Each follows the standard .NET event
 * pattern: the raising object, then an argument type specific to that event, found through the
 * namespaces imported here. The return type is void, so a handler cannot hand a result back
 * through its return value.
 */
namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library
{
    using DRADEVIO.OpenAPISDK.CommonLibrary;
    using DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevAppConfig;
    using DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevConnect;
    using DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevGetData;
    using DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevGetScreen;
    using DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DeviceCommunicationSettingNS;
    using DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevResExtStartJobNS;
    using DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevSetPrintLimitation;

    /// <summary>
    /// Connect and Disconnect use separate argument types, so subscribers must attach to each
    /// delegate separately.
    /// </summary>
    public delegate void ConnectEventHandler(object sender, DevExtConnectEventArgs e);

    public delegate void GetApplicationConfigurationEventHandler(object sender, DevExtGetApplicationConfigurationEventArgs e);

    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);

    /// <summary>
    /// Its argument type comes from the same namespace as the PrintFileTypes enum.
    /// </summary>
    public delegate void StartJobEventHandler(object sender, DevExtStartJobEventArgs e);

    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    public delegate void DisconnectEventHandler(object sender, DevExtDisconnectEventArgs e);

    public delegate void SetPrintLimitationEventHandler(object sender, DevExtSetPrintLimitationEventArgs e);

    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);

    public delegate void DeleteObjectEventHandler(object sender, DevExtDeleteObjectEventArgs e);

    public delegate void JobStatusEventHandler(object sender, DevExtJobStatusEventArgs e);

    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
}

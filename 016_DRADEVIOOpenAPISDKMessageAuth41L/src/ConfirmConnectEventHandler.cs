namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library
{
    /// <summary>
    /// Event handler called by the event subscription from the server.
    /// Callback occurs during connection to the server (only when using OpenAPI SSL public key confirmation function).
    /// Error can be returned when there is no confirmes the certificate, etc. and you wish to cancel the connection.
    /// OpenAPI SSL public key confirmation function is enabled if the library that can be used is the SDK + Certificate management option.
    /// </summary>
    /// <param name="sender">Message authentication delegation destination registered with CSServerMsgAuthDel_Regist().</param>
    /// <param name="e">The event which has the information related event.</param>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
}

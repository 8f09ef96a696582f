namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the GetScreen event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtGetScreenEventArgs"/> that contains the event data.</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
}

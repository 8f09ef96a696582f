namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the GetControlData event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtGetControlDataEventArgs"/> that contains the event data.</param>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
}

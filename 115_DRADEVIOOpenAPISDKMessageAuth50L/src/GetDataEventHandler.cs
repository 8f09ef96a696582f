namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the GetData event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtGetDataEventArgs"/> that contains the event data.</param>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
}

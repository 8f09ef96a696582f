namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the ClearUserPropertiesResult event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtClearUserPropertiesResultEventArgs"/> that contains the event data.</param>
    public delegate void ClearUserPropertiesResultEventHandler(object sender, DevExtClearUserPropertiesResultEventArgs e);
}

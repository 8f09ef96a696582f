namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the GetFunctionLimitation event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtGetFunctionLimitationEventArgs"/> that contains the event data.</param>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);
}

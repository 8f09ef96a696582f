namespace Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface
{
    /// <summary>
    /// Turns the prompt step details into the results sent to the device.
    /// </summary>
    public interface IPromptResultProvider
    {
        void ConstructPrePromptResult(PrePromptResultDetails prePromptResultDetails, string serverContextId, out GetPrePromptResult getPrePromptResult);

        void ConstructPostPromptResult(PostPromptResultDetails postPromptResultDetails, out GetPostPromptResult getPostPromptResult);
    }
}

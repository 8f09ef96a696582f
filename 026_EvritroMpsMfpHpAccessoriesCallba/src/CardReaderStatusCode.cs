namespace Evritro.Mps.AccessoriesCallbackService.Interfaces
{
    /// <summary>
    /// Outcome of a card read as the card reader callback and the device see it.
    /// </summary>
    public enum CardReaderStatusCode
    {
        Success = 0,
        DecodingFailed,
        UnexpectedError,
        CardNotPresent,
        AuthenticationFailed
    }
}

/*
 * Enums for QR sign-in errors, card reader results and keyboard sign-in types; the first two start
 * at zero and number later members in order.
 */
namespace Mps.Client.Mfp.Service.Commons.Constants
{
    public enum QrSignInErrorStatusCode
    {
        UserDeclined = 0,
        AuthenticationFailed
    }

    public enum CardReaderStatusCode
    {
        Success = 0,
        DecodingFailed,
        UnexpectedError,
        CardNotPresent,
        AuthenticationFailed
    }

    public enum KeyboardAuthenticationType
    {
        None,
        UsernamePassword,
        EmailPin,
        PinOnly
    }
}

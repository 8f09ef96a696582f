using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;

namespace Mps.Client.Mfp.Lexmark.Auth.WebApi.Implementation
{
    /// <summary>
    /// Client settings the Lexmark device app reads from api/getClientState.
    /// </summary>
    public class ClientState
    {
        public bool EnableCommonClientFinishingUI { get; set; }
        public bool EnableCardRegistration { get; set; }
        public bool EnablePinCode { get; set; }
        public KeyboardAuthenticationType KeyboardAuthenticationType { get; set; }
        public TouchlessPrintSettings TouchlessPrintSettings { get; set; }
        public bool EnableAuthToHome { get; set; }
        public string ErrorMessage { get; set; }
    }
}

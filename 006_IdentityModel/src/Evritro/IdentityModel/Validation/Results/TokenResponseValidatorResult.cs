namespace Evritro.IdentityModel.Validation.Results
{
    public class TokenResponseValidatorResult
    {
        public bool IsError => Error != null;

        public string Error { get; set; }

        public string ErrorDescription { get; set; }
    }
}

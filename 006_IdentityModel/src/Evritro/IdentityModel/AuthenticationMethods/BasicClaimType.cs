namespace Evritro.IdentityModel.AuthenticationMethods
{
    public static class BasicClaimType
    {
        public const string Email = "email";
    }
}

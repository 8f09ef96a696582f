/*
 * Reports whether a token response failed at the HTTP level rather than with a protocol or
 * exception error.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Extensions
{
    public static class ResponseExtensions
    {
        public static bool IsHttpError(this TokenResponse response)
        {
            return response.ErrorType == ResponseErrorType.Http;
        }
    }
}

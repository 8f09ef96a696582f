/*
 * Treats a null parameter, or one whose value is null or whitespace, as empty.
 */
namespace Evritro.IdentityModel.ForwardedHeader
{
    public static class ForwardedParameterExtensions
    {
        public static bool IsNullOrEmpty(this ForwarderParameter value)
        {
            return string.IsNullOrWhiteSpace(value?.Value);
        }
    }
}

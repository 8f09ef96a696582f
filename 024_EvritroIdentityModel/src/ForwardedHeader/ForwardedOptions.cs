/*
 * Parsing settings for Forwarded; a null ForwardLimit keeps every entry, otherwise only that many
 * right-most entries survive.
 */
namespace Evritro.IdentityModel.ForwardedHeader
{
    /// <summary>
    /// Configuration options for forwarded
    /// </summary>
    public class ForwardedOptions
    {
        public bool RequireSymmetry
        {
            get;
            set;
        }

        public int? ForwardLimit
        {
            get;
            set;
        }
    }
}

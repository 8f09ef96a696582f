using System.Threading.Tasks;

namespace Evritro.Net.Http.Canonicalization
{
    public interface IHttpMessageCanonicalizer
    {
        /// <summary>
        /// Builds the canonical form of <paramref name="message"/> for <paramref name="service"/>;
        /// <paramref name="headers"/> names the headers to include (null: the signer's default set).
        /// </summary>
        Task<CanonicalizationResult> CanonicalizeMessageAsync(IHttpMessage message, string service, string[] headers = null);
    }
}

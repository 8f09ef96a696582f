using System.Security;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    /// <summary>
    /// The job id is passed along with the name, so the decrypted result depends on both.
    /// </summary>
    public interface IDocumentNameDecrypter
    {
        /// <summary>
        /// Decrypt document name
        /// </summary>
        /// <param name="documentName">Encrypted document's name</param>
        /// <param name="jobId">Job Identity</param>
        /// <returns>Clear string document name</returns>
        string Decrypt(string documentName, Guid jobId);
    }
}

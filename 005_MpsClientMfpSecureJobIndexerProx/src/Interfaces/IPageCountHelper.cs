/*
 * Declares page counting for a document, read asynchronously from a temporary file path or
 * directly from in-memory bytes.
 */
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface IPageCountHelper
    {
        Task<string> GetPageCountFromTempFileAsync(string filePath, string fileFormat, string documentCount);
        string GetPageCountFromData(byte[] fileContent, string fileFormat, string documentCount);
    }
}

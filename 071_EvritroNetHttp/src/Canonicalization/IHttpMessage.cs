using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Canonicalization
{
    /// <summary>
    /// The parts of an HTTP request that are signed: method, target, headers (names compared
    /// without case) and body.
    /// </summary>
    public interface IHttpMessage
    {
        string Method { get; }

        Uri RequestUri { get; }

        IReadOnlyDictionary<string, string> Headers { get; }

        Task<byte[]> ReadContentAsync();
    }
}

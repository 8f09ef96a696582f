/*
 * Wraps DNS lookups of the local host name and of host entries.
 */
using System.Net;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IDnsHelper
    {
        string GetHostName();
        IPHostEntry GetHostEntry(string hostname);
    }
}

using System.Net;

namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Host-name and host-entry lookups, exposed behind an interface for callers.
    /// </summary>
    public interface IDnsHelper
    {
        string GetHostName();

        IPHostEntry GetHostEntry(string hostname);
    }
}

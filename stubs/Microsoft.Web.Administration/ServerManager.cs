// Stand-in for Microsoft.Web.Administration: the IIS configuration namespace 078 imports; there is no IIS here, so it manages nothing.
using System;

namespace Microsoft.Web.Administration
{
    public sealed class ServerManager : IDisposable
    {
        public void Dispose()
        {
        }
    }
}

using Mps.Client.Mfp.Xerox.Auth.WebApi.Accounting.Interfaces;

namespace Mps.Client.Mfp.Xerox.Auth.WebApi.Accounting.Implementation
{
    public class JobAccounting : IJobAccounting
    {
    }
}

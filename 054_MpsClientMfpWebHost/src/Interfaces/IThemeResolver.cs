using Mps.Client.Mfp.WebHost.Implementation;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.WebHost.Interfaces
{
    public interface IThemeResolver
    {
        Task<Theme> GetThemeAsync(Guid customerId);
    }
}

/*
 * Holds a settable account map with a flag telling whether it is initialized.
 */
using Mps.Client.Mfp.Km.OpenApiService.Implementation;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface IAccountMapProvider
    {
        bool Initialized { get; set; }
        AccountMap AccountMap { get; set; }
    }
}

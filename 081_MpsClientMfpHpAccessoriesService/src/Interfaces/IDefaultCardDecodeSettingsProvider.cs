/*
 * Exposes a read-only collection of DecodeCardParms to use as the default card decode settings.
 */
using System.Collections.Generic;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Interfaces
{
    public interface IDefaultCardDecodeSettingsProvider
    {
        IReadOnlyCollection<DecodeCardParms> DefaultCardDecodeSettings { get; }
    }
}

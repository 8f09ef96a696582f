/*
 * Declares per-asset handling of card data fragments: adding data, reading and finishing the last
 * good ordinal, and resetting.
 */
using System;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Interfaces
{
    public interface ICardDatabase
    {
        CardDataFragment[] Add(Guid assetId, string partialCardDataStream, long ord);
        long GetLastGoodOrdinal(Guid assetId);
        void FinishGoodSwipe(Guid assetId, long lastGoodOrdinal);
        void Reset(Guid assetId);
    }
}

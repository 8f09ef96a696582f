/*
 * Declares extracting a card ID from a partial card data stream, given asset, customer, ordinal
 * and delimiter.
 */
using System;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Interfaces
{
    public interface ICardDataParser
    {
        string GetCardId(Guid assetId, Guid customerId, string partialCardDataStream, long ord, char cardIdDelimiter);
    }
}

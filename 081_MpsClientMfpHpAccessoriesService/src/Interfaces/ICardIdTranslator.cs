/*
 * Declares turning a raw card string into a card ID, given asset, customer, vendor and product
 * IDs.
 */
using System;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Interfaces
{
    public interface ICardIdTranslator
    {
        string GetCardId(Guid assetId, Guid customerId, int vendorId, int productId, string rawCard);
    }
}

/*
 * Accepts card data only when it is non-empty and does not contain the exact, case-sensitive
 * sequence "E?".
 */
namespace Mps.Client.Mfp.Service.Commons.Helpers
{
    public static class CardDataValidator
    {
        public static bool IsValidCardData(string cardData)
        {
            return !string.IsNullOrEmpty(cardData) && cardData.IndexOf("E?", System.StringComparison.Ordinal) < 0;
        }            
    }
}

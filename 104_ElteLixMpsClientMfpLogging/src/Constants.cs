/*
 * Keys passed to the customer's additional-data lookup for asset and user ids.
 */
namespace ElteLix.Mps.Client.Mfp.Logging
{
    public class Constants
    {
        public const string AssetIdKey = "assetid";
        public const string UserIdKey = "userid";
    }
}

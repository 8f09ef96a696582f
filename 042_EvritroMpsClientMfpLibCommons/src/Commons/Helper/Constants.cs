namespace Evritro.MpsClientMfpLibCommons.Commons.Helper
{
    /// <summary>
    /// String keys and metric names shared by callers; changing a value changes every lookup that
    /// matches it.
    /// </summary>
    public class Constants
    {
        public const string AssetIdKey = "assetid";
        public const string UserIdKey = "userid";
        public const string ServiceName = "MpsClientMfpHost";
        public const string JobTransactionSuccess = "JobTransactionSuccess";
        public const string JobTransactionTimeMillis = "JobTransactionTimeMillis";
    }
}

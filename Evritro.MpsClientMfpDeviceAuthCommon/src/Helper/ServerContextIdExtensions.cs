namespace Evritro.MpsClientMfpDeviceAuthCommon.Helper
{
    public static class ServerContextIdExtensions
    {
        /// <summary>
        /// The asset id is the first underscore-separated field of a server context id;
        /// null or empty input gives an empty string.
        /// </summary>
        public static string ExtractAssetId(this string serverContextId)
        {
            if (string.IsNullOrEmpty(serverContextId))
            {
                return string.Empty;
            }

            return serverContextId.Split('_')[0];
        }
    }
}

namespace Evritro.Mps.JsonRpc
{
    internal static class Constants
    {
        public const string Forbidden = "Forbidden";
        public const string RoutingKeyPlease = "RoutingKeyPlease";
        public const string RoutingKeyPrefix = "RoutingKey:";
    }
}

// Stand-in for OpenFeature: error kinds and reasons an evaluation reports.
namespace OpenFeature.Constant
{
    public enum ErrorType
    {
        None,
        ProviderNotReady,
        FlagNotFound,
        ParseError,
        TypeMismatch,
        General
    }

    public static class Reason
    {
        public const string Static = "STATIC";
        public const string Default = "DEFAULT";
        public const string TargetingMatch = "TARGETING_MATCH";
        public const string Error = "ERROR";
        public const string Unknown = "UNKNOWN";
    }
}

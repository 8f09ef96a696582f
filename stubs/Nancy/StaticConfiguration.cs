// Stand-in for Nancy: whether error responses carry the exception text.
namespace Nancy
{
    public static class StaticConfiguration
    {
        public static bool DisableErrorTraces { get; set; } = true;
    }
}

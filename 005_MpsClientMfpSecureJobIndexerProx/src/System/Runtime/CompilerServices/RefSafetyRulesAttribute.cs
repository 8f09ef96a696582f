namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Required to support `ref struct` types.
    /// <para>
    /// Indicates that a construct satisfies the C# 11 "Low-level struct improvements" ref safety rules.
    /// (e.g. an anonymous method, lambda, or local function that uses scoped modifiers.
    /// https://github.com/dotnet/csharplang/blob/main/proposals/csharp-11.0/ref-fields.md for more information.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// The version of the ref safety rules.
        /// </summary>
        public readonly int Version;

        /// <summary>
        /// Creates an instance of <see cref="RefSafetyRulesAttribute"/>.
        /// </summary>
        /// <param name="version">The version of the rules.</param>
        public RefSafetyRulesAttribute(int version)
        {
            // Stored as given, with no range check on the version.
            this.Version = version;
        }
    }
}

namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Indicates that a type is embedded from another assembly.
    /// We need to embed this attribute to hide the attribute from
    /// any other assemblies that also embed this code.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Interface | System.AttributeTargets.Delegate | System.AttributeTargets.Struct | System.AttributeTargets.Enum, Inherited = false, AllowMultiple = false)]
    internal sealed class EmbeddedAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmbeddedAttribute"/> class.
        /// </summary>
        public EmbeddedAttribute()
        {
        }
    }
}

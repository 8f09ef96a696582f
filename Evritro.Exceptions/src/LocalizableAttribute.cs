using System;

namespace Evritro.Exceptions
{
    /// <summary>
    /// Marks an error catalogue whose messages are parameterized for localization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class LocalizableAttribute : Attribute
    {
    }
}

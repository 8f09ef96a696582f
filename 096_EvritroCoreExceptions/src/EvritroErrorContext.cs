/*
 * Abstract base for error contexts, whose identity is a non-blank name compared without regard to
 * case. Any two contexts with the same name are equal even when they are different subclasses, so
 * separately declared context classes for one name match each other.
 */
using System;

namespace Evritro.Core.Exceptions
{
    public abstract class EvritroErrorContext
    {
        public string Name { get; }

        [Obsolete("No longer used to determine name of error string resources, returned to default 'ErrroStrings' with local application.")]
        public string ResourceFileName { get; } = "ErrorStrings";

        protected EvritroErrorContext(string name)
        {
            // Whitespace-only names are rejected too, although the exception type thrown is
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            Name = name;
        }

        [Obsolete("Use constructor EvritroErrorContext(string name) instead, name should end with 'Errors' by convention")]
        protected EvritroErrorContext(string name, string resourceFileName)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            Name = name;
            ResourceFileName = resourceFileName ?? "ErrorStrings";
        }

        public override bool Equals(Object obj)
        {
            var context = obj as EvritroErrorContext;
            return 
                context != null
                && string.Equals(Name, context.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Lower-casing before hashing keeps the hash consistent with the case-insensitive
            // Equals.
            return Name.ToLowerInvariant().GetHashCode();
        }

        public override string ToString()
        {
            // For SystemErrorContext.Instance this yields
            // "SystemErrorContext.Name=[SystemErrors]".
            return $"{GetType().Name}.Name=[{Name}]";
        }
    }
}

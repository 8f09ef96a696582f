using System;

namespace Evritro.Rest
{
    public enum ValidationRules
    {
        CannotBeNull
    }

    /// <summary>
    /// A value was refused before or after a call; the message is an error key or names the rule
    /// and the value broken.
    /// </summary>
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message)
        {
        }

        public ValidationException(ValidationRules rule, string target)
            : base($"'{target}' violates rule '{rule}'.")
        {
            Rule = rule;
            Target = target;
        }

        public ValidationRules? Rule { get; }

        public string Target { get; }
    }
}

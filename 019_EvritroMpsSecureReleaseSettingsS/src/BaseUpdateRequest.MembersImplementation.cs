using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="BaseUpdateRequest" />.
    /// </summary>
    public abstract partial record BaseUpdateRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseUpdateRequest"/> class.
        /// </summary>
        protected BaseUpdateRequest()
        {
        }

        /// <summary>
        /// Gets <see cref="EqualityContract" />.
        /// </summary>
        protected virtual Type EqualityContract => typeof(BaseUpdateRequest);

        /// <summary>
        /// Gets or sets the value of the <see cref="ResetFields" />.
        /// Name of the properties that are to be reset on update.
        /// </summary>
        public string?[]? ResetFields { get; set; }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>The <see cref="string" />.</returns>
        public override string ToString()
        {
            // Derived records override ToString with their own type name, so this form only
            // appears through a direct base call.
            var builder = new StringBuilder();
            builder.Append("BaseUpdateRequest");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Print the Members using the specified builder.
        /// </summary>
        /// <param name="builder">The builder<see cref="StringBuilder"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        protected virtual bool PrintMembers(StringBuilder builder)
        {
            // As the root record, this checks stack depth before printing so that recursive member
            // printing stops early. Derived records reach this through base.PrintMembers.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("ResetFields = ");
            // Append(object) writes the array's type name, not its elements, and writes nothing
            // when ResetFields is null.
            builder.Append((object?)this.ResetFields);
            return true;
        }

        /// <summary>
        /// Gets the value of the hash code.
        /// </summary>
        /// <returns>The <see cref="int"/>.</returns>
        public override int GetHashCode()
        {
            // The array is hashed by reference, so two requests listing the same field names in
            // separate arrays usually hash differently.
            return (EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295) + EqualityComparer<string?[]?>.Default.GetHashCode(this.ResetFields);
        }

        /// <summary>
        /// The Equals.
        /// </summary>
        /// <param name="other">The other <see cref="BaseUpdateRequest"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public virtual bool Equals(BaseUpdateRequest? other)
        {
            // ResetFields compares by array reference, not by contents. Two requests with equal
            // but distinct arrays are therefore unequal. A null array equals only another null
            // array.
            return (object)this == (object?)other || (object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string?[]?>.Default.Equals(this.ResetFields, other.ResetFields);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseUpdateRequest"/> class.
        /// </summary>
        /// <param name="original">The original<see cref="BaseUpdateRequest"/>.</param>
        protected BaseUpdateRequest(BaseUpdateRequest original)
        {
            // The array reference is shared, so changing an element through a copy made with a
            // with expression also changes the original's list.
            this.ResetFields = original.ResetFields;
        }
    }
}

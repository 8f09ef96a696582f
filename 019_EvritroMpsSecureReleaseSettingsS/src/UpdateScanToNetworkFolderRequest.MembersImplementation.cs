using System;
using System.Collections.Generic;
using System.Text;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="UpdateScanToNetworkFolderRequest" />.
    /// </summary>
    public partial record UpdateScanToNetworkFolderRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateScanToNetworkFolderRequest"/> class.
        /// </summary>
        public UpdateScanToNetworkFolderRequest()
        {
        }

        /// <summary>
        /// Gets <see cref="EqualityContract" />.
        /// </summary>
        protected override Type EqualityContract => typeof(UpdateScanToNetworkFolderRequest);

        /// <summary>
        /// Gets or sets the value of the <see cref="UserName" />.
        /// Gets or sets the UserName.
        /// </summary>
        public string? UserName { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="Password" />.
        /// Gets or sets the Password.
        /// </summary>
        public string? Password { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="NetworkPath" />.
        /// Gets or sets the NetworkPath.
        /// </summary>
        public string? NetworkPath { get; set; }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>The <see cref="string" />.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("UpdateScanToNetworkFolderRequest");
            builder.Append(" { ");
            // PrintMembers always returns true here, so the space before the closing brace is
            // always written.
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
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The base writes "ResetFields = " and returns true, so this comma always precedes
            // UserName.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("UserName = ");
            // The cast chooses the object overload of Append, so a null value writes nothing
            // instead of failing.
            builder.Append((object?)this.UserName);
            builder.Append(", Password = ");
            builder.Append((object?)this.Password);
            builder.Append(", NetworkPath = ");
            builder.Append((object?)this.NetworkPath);
            return true;
        }

        /// <summary>
        /// Gets the value of the hash code.
        /// </summary>
        /// <returns>The <see cref="int"/>.</returns>
        public override int GetHashCode()
        {
            // The three strings are chained onto the base hash, which includes the type and the
            // ResetFields array reference. Any member added to Equals must be added here as well.
            return ((base.GetHashCode() * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.UserName)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.Password)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.NetworkPath);
        }

        /// <summary>
        /// The Equals.
        /// </summary>
        /// <param name="other">The other <see cref="UpdateScanToNetworkFolderRequest"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public virtual bool Equals(UpdateScanToNetworkFolderRequest? other)
        {
            // base.Equals handles null and mismatched runtime types, which is why other can be
            // dereferenced after it. String members compare by ordinal value.
            return (object)this == (object?)other || base.Equals(other) && EqualityComparer<string?>.Default.Equals(this.UserName, other!.UserName) && EqualityComparer<string?>.Default.Equals(this.Password, other.Password) && EqualityComparer<string?>.Default.Equals(this.NetworkPath, other.NetworkPath);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateScanToNetworkFolderRequest"/> class.
        /// </summary>
        /// <param name="original">The original<see cref="UpdateScanToNetworkFolderRequest"/>.</param>
        protected UpdateScanToNetworkFolderRequest(UpdateScanToNetworkFolderRequest original)
            : base(original)
        {
            // The base constructor has already copied ResetFields by reference, so the copy and
            // the original share one array.
            this.UserName = original.UserName;
            this.Password = original.Password;
            this.NetworkPath = original.NetworkPath;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="UpdateScanToFaxRequest" />.
    /// </summary>
    public partial record UpdateScanToFaxRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateScanToFaxRequest"/> class.
        /// </summary>
        public UpdateScanToFaxRequest()
        {
        }

        /// <summary>
        /// Gets <see cref="EqualityContract" />.
        /// </summary>
        protected override Type EqualityContract => typeof(UpdateScanToFaxRequest);

        /// <summary>
        /// Gets or sets the value of the <see cref="SmtpServer" />.
        /// SMTP Server address.
        /// </summary>
        public string? SmtpServer { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="SmtpPort" />.
        /// SMTP Port.
        /// </summary>
        public int? SmtpPort { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="EnableSslTls" />.
        /// Enable or disable SSL/TLS.
        /// </summary>
        public bool? EnableSslTls { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="SmtpUsername" />.
        /// SMTP Username.
        /// </summary>
        public string? SmtpUsername { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="SmtpPassword" />.
        /// SMTP Password.
        /// </summary>
        public string? SmtpPassword { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="MaximumFileSize" />.
        /// Maximum file size in MB.
        /// </summary>
        public int? MaximumFileSize { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="EmailToFaxGatewayOptions" />.
        /// The email to fax gateway option.
        /// </summary>
        public EmailToFaxGatewayOptions? EmailToFaxGatewayOptions { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="UseSameSettingsAsScanToEmail" />.
        /// Use same settings as Scan To Email.
        /// </summary>
        public bool? UseSameSettingsAsScanToEmail { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="CompanyDomain" />.
        /// Company Domain.
        /// </summary>
        public string? CompanyDomain { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="DedicatedFaxEmailAddress" />.
        /// Dedicated Fax Email Address given by fax gateway.
        /// </summary>
        public string? DedicatedFaxEmailAddress { get; set; }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>The <see cref="string" />.</returns>
        public override string ToString()
        {
            // The output takes the form "UpdateScanToFaxRequest { ResetFields = ..., SmtpServer =
            // ... }", with the base members first.
            var builder = new StringBuilder();
            builder.Append("UpdateScanToFaxRequest");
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
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The base prints ResetFields first and returns true, so a comma always separates it
            // from the members added here.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("SmtpServer = ");
            // The cast picks the object overload of Append, which writes nothing for a null
            // string, so an unset field shows as "SmtpServer = " with no text after it.
            builder.Append((object?)this.SmtpServer);
            builder.Append(", SmtpPort = ");
            // Nullable ToString returns an empty string when there is no value, so an unset port
            // prints nothing rather than throwing.
            builder.Append(this.SmtpPort.ToString());
            builder.Append(", EnableSslTls = ");
            builder.Append(this.EnableSslTls.ToString());
            builder.Append(", SmtpUsername = ");
            builder.Append((object?)this.SmtpUsername);
            builder.Append(", SmtpPassword = ");
            builder.Append((object?)this.SmtpPassword);
            builder.Append(", MaximumFileSize = ");
            builder.Append(this.MaximumFileSize.ToString());
            builder.Append(", EmailToFaxGatewayOptions = ");
            // Because this is a nullable enum, an unset option prints as empty text, and a set one
            // prints its enum member name.
            builder.Append(this.EmailToFaxGatewayOptions.ToString());
            builder.Append(", UseSameSettingsAsScanToEmail = ");
            builder.Append(this.UseSameSettingsAsScanToEmail.ToString());
            builder.Append(", CompanyDomain = ");
            builder.Append((object?)this.CompanyDomain);
            builder.Append(", DedicatedFaxEmailAddress = ");
            builder.Append((object?)this.DedicatedFaxEmailAddress);
            // Returning true tells ToString that members were written, so it adds a space before
            // the closing brace.
            return true;
        }

        /// <summary>
        /// Gets the value of the hash code.
        /// </summary>
        /// <returns>The <see cref="int"/>.</returns>
        public override int GetHashCode()
        {
            // The hash starts from the base hash, which already covers the runtime type and the
            // ResetFields reference. Each field is then folded in by multiplying by -1521134295
            // and adding, in unchecked int arithmetic. Every property compared in Equals must
            // appear here too, so that equal requests hash alike.
            return (((((((((base.GetHashCode() * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.SmtpServer)) * -1521134295 + EqualityComparer<int?>.Default.GetHashCode(this.SmtpPort)) * -1521134295 + EqualityComparer<bool?>.Default.GetHashCode(this.EnableSslTls)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.SmtpUsername)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.SmtpPassword)) * -1521134295 + EqualityComparer<int?>.Default.GetHashCode(this.MaximumFileSize)) * -1521134295 + EqualityComparer<EmailToFaxGatewayOptions?>.Default.GetHashCode(this.EmailToFaxGatewayOptions)) * -1521134295 + EqualityComparer<bool?>.Default.GetHashCode(this.UseSameSettingsAsScanToEmail)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.CompanyDomain)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.DedicatedFaxEmailAddress);
        }

        /// <summary>
        /// The Equals.
        /// </summary>
        /// <param name="other">The other <see cref="UpdateScanToFaxRequest"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public virtual bool Equals(UpdateScanToFaxRequest? other)
        {
            // The reference check short-circuits self-comparison. base.Equals rejects null and any
            // other runtime type before other! is dereferenced. Because of that ordering, the
            // null-forgiving operator on other holds.
            return (object)this == (object?)other || base.Equals(other) && EqualityComparer<string?>.Default.Equals(this.SmtpServer, other!.SmtpServer) && EqualityComparer<int?>.Default.Equals(this.SmtpPort, other.SmtpPort) && EqualityComparer<bool?>.Default.Equals(this.EnableSslTls, other.EnableSslTls) && EqualityComparer<string?>.Default.Equals(this.SmtpUsername, other.SmtpUsername) && EqualityComparer<string?>.Default.Equals(this.SmtpPassword, other.SmtpPassword) && EqualityComparer<int?>.Default.Equals(this.MaximumFileSize, other.MaximumFileSize) && EqualityComparer<EmailToFaxGatewayOptions?>.Default.Equals(this.EmailToFaxGatewayOptions, other.EmailToFaxGatewayOptions) && EqualityComparer<bool?>.Default.Equals(this.UseSameSettingsAsScanToEmail, other.UseSameSettingsAsScanToEmail) && EqualityComparer<string?>.Default.Equals(this.CompanyDomain, other.CompanyDomain) && EqualityComparer<string?>.Default.Equals(this.DedicatedFaxEmailAddress, other.DedicatedFaxEmailAddress);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateScanToFaxRequest"/> class.
        /// </summary>
        /// <param name="original">The original<see cref="UpdateScanToFaxRequest"/>.</param>
        protected UpdateScanToFaxRequest(UpdateScanToFaxRequest original)
            : base(original)
        {
            // This copy constructor backs the with expression and runs after the base copy of
            // ResetFields. Every field is copied as a value or reference, so strings and enums are
            // shared but immutable.
            this.SmtpServer = original.SmtpServer;
            this.SmtpPort = original.SmtpPort;
            this.EnableSslTls = original.EnableSslTls;
            this.SmtpUsername = original.SmtpUsername;
            this.SmtpPassword = original.SmtpPassword;
            this.MaximumFileSize = original.MaximumFileSize;
            this.EmailToFaxGatewayOptions = original.EmailToFaxGatewayOptions;
            this.UseSameSettingsAsScanToEmail = original.UseSameSettingsAsScanToEmail;
            this.CompanyDomain = original.CompanyDomain;
            this.DedicatedFaxEmailAddress = original.DedicatedFaxEmailAddress;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="UpdateScanDefaultRequest" />.
    /// </summary>
    public partial record UpdateScanDefaultRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateScanDefaultRequest"/> class.
        /// </summary>
        public UpdateScanDefaultRequest()
        {
        }

        /// <summary>
        /// Gets <see cref="EqualityContract" />.
        /// </summary>
        protected virtual Type EqualityContract => typeof(UpdateScanDefaultRequest);

        /// <summary>
        /// Gets or sets the value of the <see cref="ColorMode" />.
        /// Gets or sets the ColorMode.
        /// </summary>
        public ScanColorMode? ColorMode { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="Quality" />.
        /// Gets or sets the Quality.
        /// </summary>
        public ScanQuality? Quality { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="Orientation" />.
        /// Gets or sets the Orientation.
        /// </summary>
        public ScanOrientation? Orientation { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="PaperSize" />.
        /// Gets or sets the PaperSize.
        /// </summary>
        public string? PaperSize { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="FileType" />.
        /// Gets or sets the FileType.
        /// </summary>
        public string? FileType { get; set; }

        /// <summary>
        /// Gets or sets the value of the <see cref="ScanSides" />.
        /// Gets or sets the ScanSides.
        /// </summary>
        public ScanSides? ScanSides { get; set; }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>The <see cref="string" />.</returns>
        public override string ToString()
        {
            // Example output: "UpdateScanDefaultRequest { ColorMode = Color, Quality = , ... }",
            // where an unset Quality prints empty.
            var builder = new StringBuilder();
            builder.Append("UpdateScanDefaultRequest");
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
            // This type has no base record, so it checks the stack itself. Deeply nested printing
            // then fails with InsufficientExecutionStackException rather than overflowing the
            // stack.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("ColorMode = ");
            // For a nullable enum with no value, this prints empty text. With a value, it prints
            // the member name, for example "Grayscale".
            builder.Append(this.ColorMode.ToString());
            builder.Append(", Quality = ");
            builder.Append(this.Quality.ToString());
            builder.Append(", Orientation = ");
            builder.Append(this.Orientation.ToString());
            builder.Append(", PaperSize = ");
            builder.Append((object?)this.PaperSize);
            builder.Append(", FileType = ");
            builder.Append((object?)this.FileType);
            builder.Append(", ScanSides = ");
            builder.Append(this.ScanSides.ToString());
            return true;
        }

        /// <summary>
        /// Gets the value of the hash code.
        /// </summary>
        /// <returns>The <see cref="int"/>.</returns>
        public override int GetHashCode()
        {
            // Hashing starts from EqualityContract, so instances of different derived types with
            // the same fields usually hash differently. Each of the six fields is folded in with
            // the multiplier -1521134295.
            return (((((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<ScanColorMode?>.Default.GetHashCode(this.ColorMode)) * -1521134295 + EqualityComparer<ScanQuality?>.Default.GetHashCode(this.Quality)) * -1521134295 + EqualityComparer<ScanOrientation?>.Default.GetHashCode(this.Orientation)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.PaperSize)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.FileType)) * -1521134295 + EqualityComparer<ScanSides?>.Default.GetHashCode(this.ScanSides);
        }

        /// <summary>
        /// The Equals.
        /// </summary>
        /// <param name="other">The other <see cref="UpdateScanDefaultRequest"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public virtual bool Equals(UpdateScanDefaultRequest? other)
        {
            // Equality requires an identical EqualityContract, so a derived record is never equal
            // to a plain UpdateScanDefaultRequest even with matching fields. The nullable enums
            // compare by value, and null equals only null.
            return (object)this == (object?)other || (object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<ScanColorMode?>.Default.Equals(this.ColorMode, other.ColorMode) && EqualityComparer<ScanQuality?>.Default.Equals(this.Quality, other.Quality) && EqualityComparer<ScanOrientation?>.Default.Equals(this.Orientation, other.Orientation) && EqualityComparer<string?>.Default.Equals(this.PaperSize, other.PaperSize) && EqualityComparer<string?>.Default.Equals(this.FileType, other.FileType) && EqualityComparer<ScanSides?>.Default.Equals(this.ScanSides, other.ScanSides);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateScanDefaultRequest"/> class.
        /// </summary>
        /// <param name="original">The original<see cref="UpdateScanDefaultRequest"/>.</param>
        protected UpdateScanDefaultRequest(UpdateScanDefaultRequest original)
        {
            // No base constructor is chained because this record stands alone. All six fields are
            // value types or strings, so the copy shares no mutable state.
            this.ColorMode = original.ColorMode;
            this.Quality = original.Quality;
            this.Orientation = original.Orientation;
            this.PaperSize = original.PaperSize;
            this.FileType = original.FileType;
            this.ScanSides = original.ScanSides;
        }
    }
}

namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    using System;

    using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;

    using Mps.Client.Mfp.Km.Commons.Enums;

    /// <summary>
    /// The function version.
    /// </summary>
    public class FunctionVersion : IEquatable<FunctionVersion>
    {
        /// <summary>
        /// The type.
        /// </summary>
        public readonly FunctionVersionType Type;

        /// <summary>
        /// The major function version.
        /// </summary>
        public readonly int MajorFunctionVersion;

        /// <summary>
        /// The minor function version.
        /// </summary>
        public readonly int MinorFunctionVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionVersion"/> class.
        /// </summary>
        /// <param name="type">
        /// The type of function.
        /// </param>
        /// <param name="major">
        /// The major function version.
        /// </param>
        /// <param name="minor">
        /// The minor function version.
        /// </param>
        public FunctionVersion(FunctionVersionType type, int major, int minor)
        {
            // Both constructors store the numbers as given. Zero or negative values are accepted
            // unchanged.
            this.Type = type;
            this.MajorFunctionVersion = major;
            this.MinorFunctionVersion = minor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionVersion"/> class.
        /// </summary>
        /// <param name="type">
        /// The type of function.
        /// </param>
        /// <param name="major">
        /// The major function version.
        /// </param>
        /// <param name="minor">
        /// The minor function version.
        /// </param>
        public FunctionVersion(string type, int major, int minor)
        {
            // A name that is unrecognised or null becomes FunctionVersionType.Unknown rather than
            // throwing.
            this.Type = GetFunctionVersionType(type);
            this.MajorFunctionVersion = major;
            this.MinorFunctionVersion = minor;
        }

        /// <summary>
        /// The equals.
        /// </summary>
        /// <param name="other">
        /// The other.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Equals(FunctionVersion other)
        {
            // Type is part of equality, so two versions with the same numbers but different types
            // are not equal.
            return this.Type == other.Type && this.MajorFunctionVersion == other.MajorFunctionVersion
                   && this.MinorFunctionVersion == other.MinorFunctionVersion;
        }

        /// <summary>
        /// The is newer than.
        /// </summary>
        /// <param name="compare">
        /// The compare.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool IsNewerThan(FunctionVersion compare)
        {
            // Compares only the numbers and ignores Type. For example, 5.0 is newer than 4.9 and
            // 4.9 is newer than 4.8, but 4.8 is not newer than 4.8.
            return this.MajorFunctionVersion > compare.MajorFunctionVersion
                   || (this.MajorFunctionVersion == compare.MajorFunctionVersion
                       && this.MinorFunctionVersion > compare.MinorFunctionVersion);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return string.Format(
                "Type {0}, Version {1}.{2}", 
                this.Type, 
                this.MajorFunctionVersion, 
                this.MinorFunctionVersion);
        }

        /// <summary>
        /// Returns a string that represents the current object. Only contains the version numbers in text format.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public string ToTextString()
        {
            // A major version of 0 yields an empty string. An unset 0.0 therefore shows nothing
            // rather than "0.0", and so does 0.5.
            if (this.MajorFunctionVersion == 0)
            {
                return string.Empty;
            }

            // For example, major 4 and minor 9 give "4.9".
            return string.Format("{0}.{1}", this.MajorFunctionVersion, this.MinorFunctionVersion);
        }

        /// <summary>
        /// Create an instance of <see cref="SetupFunctionVersionType"/> that represents this instance of
        /// <see cref="FunctionVersion"/>
        /// </summary>
        /// <returns>
        /// An instance of <see cref="SetupFunctionVersionType"/> that represents this instance of
        /// <see cref="FunctionVersion"/>
        /// </returns>
        public SetupFunctionVersionType GetSetupOpenApiFunctionVersionType()
        {
            // When no constant matches, the default-constructed value is returned unchanged.
            SetupFunctionVersionType setupFunctionVersionType = new SetupFunctionVersionType();

            // Each branch is an exact match through Equals, with Type included. A version whose
            // numbers match but whose Type differs falls through every branch, and any new
            // SetupVnn constant needs its own branch here to be recognised.
            if (this.Equals(Constants.SupportedFunctionVersion.SetupV52))
            {
                setupFunctionVersionType = SetupFunctionVersionType.SetupV52;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV51))
            {
                setupFunctionVersionType = SetupFunctionVersionType.SetupV51;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV50))
            {
                setupFunctionVersionType = SetupFunctionVersionType.SetupV50;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV49))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup49;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV48))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup48;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV47))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup47;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV46))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup46;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV45))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup45;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV42))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup42;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV41))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup41;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV40))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup40;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV38))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup38;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV37))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup37;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV36))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup36;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV35))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup35;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV25))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup25;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV21))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup21;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV20))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup20;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV13))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup13;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV12))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup12;
            }
            else if (this.Equals(Constants.SupportedFunctionVersion.SetupV11))
            {
                setupFunctionVersionType = SetupFunctionVersionType.Setup11;
            }

            return setupFunctionVersionType;
        }

        /// <summary>
        /// Converts the function name to a known function version type.
        /// </summary>
        /// <param name="functionVersionTypeName">
        /// The function version type name.
        /// </param>
        /// <returns>
        /// The function version type.
        /// </returns>
        private static FunctionVersionType GetFunctionVersionType(string functionVersionTypeName)
        {
            // The match is exact and case-sensitive. Names containing spaces, such as "PullPrint
            // with Browser", must match character for character.
            switch (functionVersionTypeName)
            {
                case "Setup":
                    return FunctionVersionType.Setup;
                case "Authentication":
                    return FunctionVersionType.Authentication;
                case "PullPrint":
                    return FunctionVersionType.PullPrint;
                case "Authentication with Browser":
                    return FunctionVersionType.AuthenticationWithBrowser;
                case "BrowserGeneral":
                    return FunctionVersionType.GeneralBrowser;
                case "PullPrint with Browser":
                    return FunctionVersionType.PullPrintBrowser;
                default:
                    return FunctionVersionType.Unknown;
            }
        }
    }
}

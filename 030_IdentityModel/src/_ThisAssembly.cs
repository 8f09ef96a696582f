/// <summary>
/// Build-time constants describing the revision this assembly came from. As const fields, their
/// values are copied into any assembly that compiles against them.
/// </summary>
internal class ThisAssembly {
    /// <summary>
    /// Provides access to the Git properties of the built assembly.
    /// </summary>
    public static class Git {
        /// <summary>The branch the repository was built from</summary>
        public const string Branch = "main";

        /// <summary>The commit hash the repository was built from</summary>
        public const string Commit = "ef8efba3";

        /// <summary>The commit date (UTC) the repository was built from</summary>
        public const string CommitDate = "2024-10-29T02:00:10+00:00";

        /// <summary>The number of commits the repository had when it was built</summary>
        public const string Commits = "0";

        /// <summary>Whether the local repo was dirty during build</summary>
        public const bool IsDirty = false;
        /// <summary>Whether the local repo was dirty during build</summary>
        public const string IsDirtyString = "false";

        /// <summary>The full commit hash the repository was built from</summary>
        public const string Sha = "ef8efba308953474395c2218db30f18ee5aa07e1";

        /// <summary>The tag the repository was built from</summary>
        public const string Tag = "";

        /// <summary>The git URL of the repository</summary>
        public const string RepositoryUrl = "https://git.vendor.example/cloud-services/identity-services.git";

        /// <summary>The base version that was used to generate SemVer for this build.</summary>
        public const string BaseTag = "";

        /// <summary>Provides access to the Git properties for the MinVer target framework version.</summary>
        public static class BaseVersion {
            /// <summary>Get major version.</summary>
            public const string Major = "2024";

            /// <summary>Get minor version.</summary>
            public const string Minor = "1029";

            /// <summary>Get patch number.</summary>
            public const string Patch = "200";
        }

        /// <summary>Provides access to the Git properties for the SemVer version.</summary>
        public static class SemVer {
            /// <summary>
            /// Get major version.
            /// </summary>
            public const string Major = "2024";

            /// <summary>
            /// Get minor version.
            /// </summary>
            public const string Minor = "1029";

            /// <summary>
            /// Get patch number.
            /// </summary>
            public const string Patch = "200";

            /// <summary>
            /// Get pre-release label.
            /// </summary>
            public const string Label = "";

            /// <summary>
            /// Get pre-release label prefixed with '-',
            /// or empty string if there no pre-release label is present.
            /// </summary>
            public const string DashLabel = "";

            /// <summary>
            /// The source revision for SemVer used by MinVer to calculate the version, based on how MinVer was configured during build.
            /// </summary>
            public const string Source = "CommitDateUtc";
        }
    }
}

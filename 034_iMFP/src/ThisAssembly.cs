using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

/// <summary>
/// Provides compile-time version information for the assembly.
/// </summary>
[ExcludeFromCodeCoverage]
[CompilerGenerated]
internal class ThisAssembly
{
    /// <summary>
    /// Doesn't do anything, but having a constructor that actually does something
    /// prevents the C# compiler from marking the class with the 'beforefieldinit' flag.
    /// </summary>
    public ThisAssembly()
    {
    }

    /// <summary>
    /// Provides compile-time Git repository information for the assembly.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [CompilerGenerated]
    public static class Git
    {
        /// <summary>
        /// Indicates whether the repository had any changes at the time this assembly was built.
        /// </summary>
        public const bool IsDirty = false;

        /// <summary>
        /// Same as <see cref="IsDirty"/> but as a string constant.
        /// </summary>
        public const string IsDirtyString = "false";

        /// <summary>
        /// URL of the remote "origin" of the Git repository.
        /// </summary>
        public const string RepositoryUrl = "https://git.example/cloud-services/secure-pullprint-imfp-api.git";

        /// <summary>
        /// Branch where HEAD was pointing at the time this assembly was built.
        /// </summary>
        /// <remarks>
        /// This is a common constant, so it's the same across all languages, for any TFM.
        /// </remarks>
        public const string Branch = "main";

        /// <summary>
        /// Short SHA of the HEAD Git commit.
        /// </summary>
        public const string Commit = "3554662";

        /// <summary>
        /// Full SHA of the HEAD Git commit.
        /// </summary>
        public const string Sha = "3554662080aed161067aa8a87dd1005e07832eab";

        /// <summary>
        /// Committer date of the HEAD Git commit.
        /// </summary>
        public const string CommitDate = "2026-01-02T05:14:36Z";

        /// <summary>
        /// Number of commits made since the last version/release tag.
        /// </summary>
        /// <remarks>
        /// This is the revision number (or commits ahead), typically represented by the 
        /// third part in a v1.1.230.3 version.
        /// </remarks>
        public const string Commits = "0";

        /// <summary>
        /// Resolved version tag at the time this assembly was built.
        /// </summary>
        /// <remarks>
        /// Depending on the current commit and whether the repository is dirty, it could differ from <see cref="BaseTag"/>.
        /// If HEAD has multiple version tags, one is selected by sorting tag names as described in the documentation.
        /// </remarks>
        public const string Tag = "";

        /// <summary>
        /// Base version tag name.
        /// </summary>
        /// <remarks>
        /// This tag is the base on which SemVer auto-versioning bumps are performed, and it doesn't take into account
        /// any pre-release or non-matching tags. It is the latest commit before HEAD that contains any version tag.
        /// If multiple version tags are referring to the commit, they're sorted as per the documentation, and the
        /// first one is used.
        /// </remarks>
        public const string BaseTag = "";

        /// <summary>
        /// Represents the base version (MAJOR.MINOR.PATCH), which is independent of the pre-release labels.
        /// </summary>
        /// <remarks>
        /// This is the base version on which bumps are performed when calculating the SemVer properties.
        /// It corresponds to the latest version-looking tag prior to HEAD in the current branch history.
        /// </remarks>
        [ExcludeFromCodeCoverage]
        [CompilerGenerated]
        public static class BaseVersion
        {
            /// <summary>
            /// Major version part of the Git repository's base version.
            /// </summary>
            public const string Major = "2601";

            /// <summary>
            /// Minor version part of the Git repository's base version.
            /// </summary>
            public const string Minor = "205";

            /// <summary>
            /// Patch version part of the Git repository's base version.
            /// </summary>
            public const string Patch = "1436";
        }

        /// <summary>
        /// Provides SemVer 2.0 versioning support.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [CompilerGenerated]
        public static class SemVer
        {
            /// <summary>
            /// Major version.
            /// </summary>
            public const string Major = "2601";

            /// <summary>
            /// Minor version.
            /// </summary>
            public const string Minor = "205";

            /// <summary>
            /// Patch version.
            /// </summary>
            public const string Patch = "1436";

            /// <summary>
            /// Semantic Version 2.0-compatible pre-release part of the version, without the hyphen.
            /// </summary>
            public const string Label = "";

            /// <summary>
            /// Pre-release label prefixed with a hyphen but without the build part.
            /// </summary>
            public const string DashLabel = "";

            /// <summary>
            /// Primary source of the version number.
            /// </summary>
            public const string Source = "CommitDateUtc";
        }
    }
}

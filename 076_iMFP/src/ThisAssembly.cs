using System.Diagnostics.CodeAnalysis;

#pragma warning restore
#pragma warning disable IDE0005
internal class ThisAssembly
{
    public static class Git
    {
        /// <summary>
        /// Holds the same fact twice, as a bool and as text.
        /// </summary>
        public const bool IsDirty = false;

        public const string IsDirtyString = "false";

        public const string RepositoryUrl = "https://git.example/cloud-services/secure-pullprint-imfp-api.git";

        public const string Branch = "main";

        public const string Commit = "3554662";

        public const string Sha = "3554662080aed161067aa8a87dd1005e07832eab";

        public const string CommitDate = "2026-01-02T05:14:36Z";

        public const string Commits = "0";

        public const string Tag = "";

        public const string BaseTag = "";

        public static class BaseVersion
        {
            public const string Major = "2601";

            public const string Minor = "205";

            public const string Patch = "1436";

        }

        /// <summary>
        /// The parts here equal BaseVersion's. Label is empty, so DashLabel is empty as well.
        /// </summary>
        public static class SemVer
        {
            public const string Major = "2601";

            public const string Minor = "205";

            public const string Patch = "1436";

            public const string Label = "";

            public const string DashLabel = "";

            public const string Source = "CommitDateUtc";

        }
    }
}
#pragma warning restore
#pragma warning restore IDE0005

/// <summary>
/// Groups constants describing the source-control state of the build: a dirty flag as a bool and as
/// text, the repository location, branch, commit hashes and date, commit count, tags, and version
/// parts. BaseVersion and SemVer carry the same major, minor and patch strings, and both labels are
/// empty. Nothing is computed at run time, and the instance constructor does nothing.
/// </summary>
internal class ThisAssembly
{
    public ThisAssembly()
    {
    }

    public static class Git
    {
        public const bool IsDirty = false;
        public const string IsDirtyString = "false";
        public const string RepositoryUrl = "https://git.example/cloud/identity-services.git";
        public const string Branch = "main";
        public const string Commit = "eec51c7b";
        public const string Sha = "eec51c7b510986f52f27e5344fc2ac9d0760d273";
        public const string CommitDate = "2025-02-04T21:53:30Z";
        public const string Commits = "0";
        public const string Tag = "";
        public const string BaseTag = "";

        public static class BaseVersion
        {
            public const string Major = "2502";
            public const string Minor = "421";
            public const string Patch = "5330";
        }

        public static class SemVer
        {
            public const string Major = "2502";
            public const string Minor = "421";
            public const string Patch = "5330";
            public const string Label = "";
            public const string DashLabel = "";
            public const string Source = "CommitDateUtc";
        }
    }
}

/// <summary>
/// Build-time constants only; being const, their values are copied into any assembly that
/// references them, so a change needs those assemblies rebuilt too.
/// </summary>
internal class ThisAssembly {
  /// <summary>
  /// Holds the git information.
  /// </summary>
  public static class Git {
    /// <summary>
    /// Indicates whether the repo has uncommitted changes.
    /// </summary>
    public const bool IsDirty = false;

    /// <summary>
    /// Indicates whether the repo has uncommitted changes.
    /// </summary>
    public const string IsDirtyString = "false";

    /// <summary>
    /// The URL to the repository where this was built from.
    /// </summary>
    public const string RepositoryUrl = "https://git.example/cloud-services/identity-services.git";

    /// <summary>
    /// The name of the branch where this was built from.
    /// </summary>
    public const string Branch = "main";

    /// <summary>
    /// The first seven digits of the commit where this was built from.
    /// </summary>
    public const string Commit = "eec51c7b";

    /// <summary>
    /// The full SHA of the commit where this was built from.
    /// </summary>
    public const string Sha = "eec51c7b510986f52f27e5344fc2ac9d0760d273";

    /// <summary>
    /// The commit date of the commit where this was built from.
    /// </summary>
    public const string CommitDate = "2025-02-04T21:53:30Z";

    /// <summary>
    /// The total number of commits in the repository.
    /// </summary>
    public const string Commits = "0";

    /// <summary>
    /// The Git tag of the form `v[major].[minor].[patch]` of the commit where this was built from.
    /// </summary>
    public const string Tag = "";

    /// <summary>
    /// The Git tag of the form `[major].[minor].[patch]` of the base version of the commit where this was built from.
    /// </summary>
    public const string BaseTag = "";

    /// <summary>
    /// Base version parts are kept as strings, so they compare as text, not as numbers; parse them
    /// before ordering versions.
    /// </summary>
    public static class BaseVersion {
      /// <summary>
      /// The `[major]` part of the version, as defined in the previous release, for example.
      /// </summary>
      public const string Major = "2502";

      /// <summary>
      /// The `[minor]` part of the version, as defined in the previous release, for example.
      /// </summary>
      public const string Minor = "421";

      /// <summary>
      /// The `[patch]` part of the version, as defined in the previous release, for example.
      /// </summary>
      public const string Patch = "5330";
    }

    /// <summary>
    /// Here the current version parts equal the base version parts and the label is empty, so the
    /// full version string carries no pre-release suffix.
    /// </summary>
    public static class SemVer {
      /// <summary>
      /// The `[major]` version part of the current version.
      /// </summary>
      /// <remarks>
      /// See http://semver.org for more information about SemVer.
      /// </remarks>
      public const string Major = "2502";

      /// <summary>
      /// The `[minor]` version part of the current version.
      /// </summary>
      /// <remarks>
      /// See http://semver.org for more information about SemVer.
      /// </remarks>
      public const string Minor = "421";

      /// <summary>
      /// The `[patch]` version part of the current version.
      /// </summary>
      /// <remarks>
      /// See http://semver.org for more information about SemVer.
      /// </remarks>
      public const string Patch = "5330";

      /// <summary>
      /// The `[pre]` version part of the current version.
      /// </summary>
      /// <remarks>
      /// See http://semver.org for more information about SemVer.
      /// </remarks>
      public const string Label = "";

      /// <summary>
      /// The `-[pre]` version part of the current version.
      /// </summary>
      /// <remarks>
      /// This is the same as <see cref="Label"/> but prefixed with a dash.
      /// </remarks>
      public const string DashLabel = "";

      /// <summary>
      /// Indicates how the version was built.
      /// </summary>
      /// <remarks>
      /// This is either `MSBuild`, `MSBuild:CommitDateUtc` or `GitVersionTask`.
      /// </remarks>
      public const string Source = "CommitDateUtc";
    }
  }
}

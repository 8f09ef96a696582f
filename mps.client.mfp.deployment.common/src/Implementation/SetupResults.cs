namespace mps.client.mfp.deployment.common.Implementation
{
    public class InstallResult
    {
        public bool IsInstalled { get; set; }
        public string Error { get; set; }
    }

    public class UninstallResult
    {
        public bool IsUninstalled { get; set; }
        public string Error { get; set; }
    }

    public class CheckInstallResult
    {
        public bool IsInstalled { get; set; }
        public string Error { get; set; }
    }

    public class CheckPrerequisitesResult
    {
        public bool PrerequisitesMet { get; set; }
        public string Error { get; set; }
    }
}

namespace Mps.Client.Mfp.Lexmark.Deployment.Lexmark_GlobalResources
{
    /// <summary>
    /// Messages reported for Lexmark provisioning results.
    /// </summary>
    public static class GlobalResources
    {
        public const string INSTALL_SUCCESS = "The solution was installed successfully.";
        public const string INSTALL_UNSUCCESSFUL = "The solution could not be installed.";
        public const string UNINSTALL_SUCCESS = "The solution was uninstalled successfully.";
        public const string UNINSTALL_UNSUCCESSFUL = "The solution could not be uninstalled.";
        public const string ERROR_BAD_ADMIN_CREDENTIALS = "The device administrator user name or password is incorrect.";
    }
}

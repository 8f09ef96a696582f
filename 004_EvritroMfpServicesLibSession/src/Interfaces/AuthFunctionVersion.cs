namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    /// <summary>
    /// The KM authentication-browser function version a device runs. Its landing names it as
    /// "major.minor" (the provisioner writes the version it chose from authBrowserFunctionVersions,
    /// "5.1,4.1" by default); the value is that text without its dot, e.g. "5.1" is 51.
    /// </summary>
    public enum AuthFunctionVersion : short
    {
        V4_1 = 41,
        V5_1 = 51
    }
}

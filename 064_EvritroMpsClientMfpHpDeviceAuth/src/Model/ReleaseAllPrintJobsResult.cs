namespace Evritro.MpsClientMfpHpDeviceAuth.Model
{
    /// <summary>
    /// Outcome of releasing all of a user's print jobs at sign-in; carried in the prompt details.
    /// </summary>
    public class ReleaseAllPrintJobsResult
    {
    }
}

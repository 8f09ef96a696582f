namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    /// <summary>
    /// One task of a device job event; its Type names the JobType ("Copy", "Scan").
    /// </summary>
    public class CanonTask
    {
        public string Type { get; set; }
    }
}

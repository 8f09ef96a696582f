namespace Mps.Client.Mfp.WebHost.Implementation
{
    /// <summary>
    /// Levels of the device UI log: what the browser sends with its messages and what the home page
    /// tells it to log.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Verbose,
        Normal,
        Info,
        Warn,
        Error,
        Fatal
    }
}

using Microsoft.Extensions.Logging;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Logger that writes to the runtime channel.
    /// </summary>
    public interface IRuntimeLogger : ILogger
    {
    }

    /// <summary>
    /// Logger that writes to the deployment channel.
    /// </summary>
    public interface IDeploymentLogger : ILogger
    {
    }

    /// <summary>
    /// Logger that writes to the timing channel.
    /// </summary>
    public interface ITimingLogger : ILogger
    {
    }

    /// <summary>
    /// Runtime-channel logger of category <typeparamref name="T"/>.
    /// </summary>
    public interface IRuntimeLogger<T> : IRuntimeLogger, ILogger<T>
    {
    }

    /// <summary>
    /// Deployment-channel logger of category <typeparamref name="T"/>.
    /// </summary>
    public interface IDeploymentLogger<T> : IDeploymentLogger, ILogger<T>
    {
    }

    /// <summary>
    /// Timing-channel logger of category <typeparamref name="T"/>.
    /// </summary>
    public interface ITimingLogger<T> : ITimingLogger, ILogger<T>
    {
    }
}

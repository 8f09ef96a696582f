namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// One logger per category: runtime, deployment and timing.
	/// </summary>
	public interface ILogProvider
	{
		ILogger Runtime { get; }

		ILogger Deployment { get; }

		ILogger Timing { get; }
	}
}

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// Logging settings of one category (Runtime, Deployment, Timing or a vendor log).
	/// </summary>
	public interface ILoggerConfig
	{
		string Type { get; }

		string LogPath { get; }

		bool IncludeVerbose { get; }

		bool UseFileLog { get; }

		bool UseTraceLog { get; }
	}
}

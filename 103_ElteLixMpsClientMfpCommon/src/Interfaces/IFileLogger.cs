namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IFileLogger : ILogger
	{
	}
}

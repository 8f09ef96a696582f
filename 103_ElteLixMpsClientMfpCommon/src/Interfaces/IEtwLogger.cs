namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IEtwLogger : ILogger
	{
	}
}

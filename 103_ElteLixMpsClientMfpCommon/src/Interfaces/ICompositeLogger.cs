namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ICompositeLogger : ILogger
	{
	}
}

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IWebEnvironment
	{
		string WebAddress { get; }
	}
}

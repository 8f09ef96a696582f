namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ILocalEnvironmentAgent
	{
		bool FqdnHasChanged { get; }
	}
}

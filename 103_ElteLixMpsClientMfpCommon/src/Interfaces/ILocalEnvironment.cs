namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ILocalEnvironment
	{
		string FullyQualifiedDomainName { get; }
	}
}

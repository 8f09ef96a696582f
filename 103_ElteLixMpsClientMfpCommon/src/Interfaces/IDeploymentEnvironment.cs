namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IDeploymentEnvironment
	{
		string DeploymentServiceAddress { get; }
	}
}

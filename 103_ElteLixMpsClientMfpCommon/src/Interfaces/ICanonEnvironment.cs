namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ICanonEnvironment
	{
	}
}

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// Marks a component that is created at start-up, before the child services start.
	/// </summary>
	public interface IRequireEagerActivation
	{
	}
}

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// Marks a child service that is registered only when the service runs in the cloud.
	/// </summary>
	public interface ICloudOnlyChildService : IChildService
	{
	}
}

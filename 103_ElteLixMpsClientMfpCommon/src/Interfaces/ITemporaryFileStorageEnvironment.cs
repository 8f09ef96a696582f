namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ITemporaryFileStorageEnvironment
	{
		bool? UseTemporaryFileStorage { get; }
	}
}

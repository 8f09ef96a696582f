namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ICompression
	{
		void CreateEntryFromFile(string archiveFile, string sourceFile, string entryName);
	}
}

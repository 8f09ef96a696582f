/*
 * Writes one file into a new zip archive; Create mode throws if archiveFile already exists, and
 * disposal finalizes it.
 */
using System.IO.Compression;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public class ZipCompression : ICompression
	{
		public void CreateEntryFromFile(string archiveFile, string sourceFile, string entryName)
		{
			using (var archive = ZipFile.Open(archiveFile, ZipArchiveMode.Create))
			{
				archive.CreateEntryFromFile(sourceFile, entryName);
			}
		}
	}
}

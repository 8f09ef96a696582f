/*
 * StreamReader over the UTF-8 bytes of a string held in memory, with a null string read as empty.
 */
using System.IO;
using System.Text;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes
{
	public class SceReader : StreamReader
	{
		public SceReader(string defaultSettings) : base(CreateStreamFromString(defaultSettings))
		{
		}

		private static MemoryStream CreateStreamFromString(string value)
		{
			return new MemoryStream(Encoding.UTF8.GetBytes(value ?? ""));
		}
	}
}

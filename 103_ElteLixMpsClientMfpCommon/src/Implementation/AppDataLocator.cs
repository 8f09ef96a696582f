using System.IO;
using ElteLix.Mps.Client.Mfp.Constants;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public static class AppDataLocator
	{
		public static string GetPath(Vendor vendor)
		{
			var path = Path.Combine(Path.GetDirectoryName(typeof(AppDataLocator).Assembly.Location), "App_Data" + Path.DirectorySeparatorChar);

			if (vendor != Vendor.Default)
			{
				path = Path.Combine(path, vendor.ToString());
				// Made where missing: the vendor's options files are written into it (on a case-sensitive
				// file system App_Data/Km is not the App_Data/KM folder the certificate is in).
				Directory.CreateDirectory(path);
			}

			return path;
		}

		public static string GetFile(Vendor vendor, string filename)
		{
			return Path.Combine(GetPath(vendor), filename);
		}
	}
}

using System.IO;
using ElteLix.Mps.Client.Mfp.Constants;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public static class AppDataLocator
	{
		public static string GetPath(Vendor vendor)
		{
			var path = Path.Combine(Path.GetDirectoryName(typeof(AppDataLocator).Assembly.Location), "App_Data");

			if (vendor != Vendor.Default)
			{
				path = Path.Combine(path, vendor.ToString());
			}

			return path;
		}

		public static string GetFile(Vendor vendor, string filename)
		{
			return Path.Combine(GetPath(vendor), filename);
		}
	}
}

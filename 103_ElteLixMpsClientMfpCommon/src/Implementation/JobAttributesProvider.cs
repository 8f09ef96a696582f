/*
 * Loads job attributes once, during construction, by XML-deserializing JobAttributes.xml from the
 * App_Data folder beside this assembly. Success sets JobAttributes and Initialized. Any failure, a
 * missing file included, is logged and leaves Initialized false and JobAttributes unset, so
 * callers check Initialized before using the attributes.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Resources.Common;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public class JobAttributesProvider : IJobAttributesProvider
    {
	    private ILogProvider _logger;

	    public JobAttributes JobAttributes { get; set; }

	    public bool Initialized { get; set; }

	    public JobAttributesProvider(ILogProvider logger)
	    {
		    _logger = logger;
			Initialize();
	    }

	    private void Initialize()
        {
	        FileStream fileStream = null;
	        try
	        {
		        var serializer = new XmlSerializer(typeof(JobAttributes));
		        fileStream = new FileStream(GetSettingsFile(), FileMode.Open);
		        var config = (JobAttributes)serializer.Deserialize(fileStream);

		        JobAttributes = config;

		        Initialized = true;
	        }
	        catch (Exception ex)
	        {
				// The logger may be null; the null-conditional call then skips logging, and the
				// failure shows only through Initialized.
				_logger?.Deployment.LogError(Vendor.Mfp, ex, "[JobAttributesProvider].[Initialize] Exception caught.");
				Initialized = false;
			}
	        finally
	        {
		        fileStream?.Dispose();
	        }
        }

		private string GetSettingsFile()
		{
			var file = GetSettingsPath();

			// A missing file is turned into an exception here so the catch above records it like
			// any other load failure.
			if (!File.Exists(file))
			{
				throw new FileNotFoundException(GlobalResource.ERROR_GETTING_JOB_ATTRIBUTES);
			}

			return file;
		}

		private string GetSettingsPath()
		{
			return AppDataLocator.GetFile(Vendor.Default, "JobAttributes.xml");
		}
    }
}

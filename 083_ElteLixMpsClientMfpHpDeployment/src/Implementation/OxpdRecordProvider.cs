/*
 * Loads the default OXPd registration records and configurations that the validator compares
 * against the device. Each getter opens one fixed XML file in the vendor's app data folder, found
 * through AppDataLocator. It deserializes the file with an XmlSerializer for the target type and
 * disposes the stream in a finally block. Six of the seven getters catch every exception and
 * return null, so a missing or malformed file reaches callers as a null record. The callback
 * configuration getter has no catch and lets the exception through. The class holds no state apart
 * from the logger.
 */
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.IO;
using System.Xml.Serialization;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
	public class OxpdRecordProvider : IOxpdRecordProvider
	{
		/// <summary>
		/// Stored but not used by any of the getters.
		/// </summary>
		private readonly ILogProvider _logger;

		public OxpdRecordProvider(ILogProvider logger)
		{
			_logger = logger;
		}

		public OXPd.Service.UIConfiguration.TopLevelButtonRecord GetDefaultTopLevelButtonRecord()
		{
			OXPd.Service.UIConfiguration.TopLevelButtonRecord record = null;
			FileStream stream = null;
			try
			{
				// FileMode.Open throws when the file does not exist; the empty catch below turns
				// that into a null result.
				stream = new FileStream(AppDataLocator.GetFile(Vendor.HP, "TopLevelButtonRecord.xml"), FileMode.Open);
				var serializer = new XmlSerializer(typeof(OXPd.Service.UIConfiguration.TopLevelButtonRecord));
				record = (OXPd.Service.UIConfiguration.TopLevelButtonRecord)serializer.Deserialize(stream);
			}
			catch (Exception)
			{
			}
			finally
			{
				if (stream != null)
					stream.Dispose();
			}
			return record;
		}

		public OXPd.Service.Statistics.StatisticsAgentRecord GetDefaultStatisticsRecord()
		{
			OXPd.Service.Statistics.StatisticsAgentRecord record = null;
			FileStream stream = null;
			try
			{
				stream = new FileStream(AppDataLocator.GetFile(Vendor.HP, "StatisticsAgentRecord.xml"), FileMode.Open);
				var serializer = new XmlSerializer(typeof(OXPd.Service.Statistics.StatisticsAgentRecord));
				record = (OXPd.Service.Statistics.StatisticsAgentRecord)serializer.Deserialize(stream);
			}
			catch (Exception)
			{
			}
			finally
			{
				if (stream != null)
					stream.Dispose();
			}
			return record;
		}

		/// <summary>
		/// Reads a different file and type from GetDefaultAuthorizationProxyConfiguration, although
		/// both types are named ProxyConfiguration in separate OXPd namespaces.
		/// </summary>
		public OXPd.Service.Quota.ProxyConfiguration GetDefaultQuotaProxyConfiguration()
		{
			OXPd.Service.Quota.ProxyConfiguration record = null;
			FileStream stream = null;
			try
			{
				stream = new FileStream(AppDataLocator.GetFile(Vendor.HP, "QuotaProxyConfiguration.xml"), FileMode.Open);
				var serializer = new XmlSerializer(typeof(OXPd.Service.Quota.ProxyConfiguration));
				record = (OXPd.Service.Quota.ProxyConfiguration)serializer.Deserialize(stream);
			}
			catch (Exception)
			{
			}
			finally
			{
				if (stream != null)
					stream.Dispose();
			}
			return record;
		}

		/// <summary>
		/// Not used by HpSettingsValidator.
		/// </summary>
		public OXPd.Service.Accessories.OwnedAccessoryRecord GetDefaultOwnedAccessoryRecord()
		{
			OXPd.Service.Accessories.OwnedAccessoryRecord record = null;
			FileStream stream = null;
			try
			{
				stream = new FileStream(AppDataLocator.GetFile(Vendor.HP, "OwnedAccessoryRecord.xml"), FileMode.Open);
				var serializer = new XmlSerializer(typeof(OXPd.Service.Accessories.OwnedAccessoryRecord));
				record = (OXPd.Service.Accessories.OwnedAccessoryRecord)serializer.Deserialize(stream);
			}
			catch (Exception)
			{
			}
			finally
			{
				if (stream != null)
					stream.Dispose();
			}
			return record;
		}

		public OXPd.Service.Authentication.AuthenticationAgentRecord GetDefaultAuthenticationAgentRecord()
		{
			OXPd.Service.Authentication.AuthenticationAgentRecord record = null;
			FileStream stream = null;
			try
			{
				stream = new FileStream(AppDataLocator.GetFile(Vendor.HP, "AuthenticationAgentRecord.xml"), FileMode.Open);
				var serializer = new XmlSerializer(typeof(OXPd.Service.Authentication.AuthenticationAgentRecord));
				record = (OXPd.Service.Authentication.AuthenticationAgentRecord)serializer.Deserialize(stream);
			}
			catch (Exception)
			{
			}
			finally
			{
				if (stream != null)
					stream.Dispose();
			}
			return record;
		}

		public OXPd.Service.Authorization.ProxyConfiguration GetDefaultAuthorizationProxyConfiguration()
		{
			OXPd.Service.Authorization.ProxyConfiguration record = null;
			FileStream stream = null;
			try
			{
				stream = new FileStream(AppDataLocator.GetFile(Vendor.HP, "AuthorizationProxyConfiguration.xml"), FileMode.Open);
				var serializer = new XmlSerializer(typeof(OXPd.Service.Authorization.ProxyConfiguration));
				record = (OXPd.Service.Authorization.ProxyConfiguration)serializer.Deserialize(stream);
			}
			catch (Exception)
			{
			}
			finally
			{
				if (stream != null)
					stream.Dispose();
			}
			return record;
		}

		/// <summary>
		/// The one getter without a catch: a missing or invalid CallbackAgentConfiguration.xml
		/// throws to the caller instead of returning null.
		/// </summary>
		public Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation.CallbackAgentConfiguration GetDefaultCallbackAgentConfiguration()
		{
			Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation.CallbackAgentConfiguration record = null;

			FileStream stream = null;
			try
			{
				stream = new FileStream(AppDataLocator.GetFile(Vendor.HP, "CallbackAgentConfiguration.xml"), FileMode.Open);
				var serializer = new XmlSerializer(typeof(Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation.CallbackAgentConfiguration));
				record = (Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation.CallbackAgentConfiguration)serializer.Deserialize(stream);
			}
			finally
			{
				if (stream != null)
					stream.Dispose();
			}
			return record;
		}
	}
}

/*
 * Converts a context id to and from one string of five '_'-separated fields. Serialize writes
 * AssetId, UiType, DevicePassword, DeviceAddress and CustomerId in that order. TryDeserialize
 * reads them back from the same positions and undoes the "%5F" escaping on the three string
 * fields. The injected factory supplies the object that each parse fills.
 */
using System;
using Evritro.Mfp.Services.Lib.Hp.ServerContext;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;

namespace Evritro.Mfp.Services.Lib.Hp.ServerContext
{
	public class ServerContextIdSerializer : IServerContextIdSerializer
	{
		private Func<IServerContextId> _serverContextIdFactory;

		public ServerContextIdSerializer(Func<IServerContextId> serverContextIdFactory)
		{
			_serverContextIdFactory = serverContextIdFactory;
		}

	    public bool TryDeserialize(string serverContextId, out IServerContextId parsedServerContextId)
	    {
	        try
	        {

	            string[] serverContextIdParts = serverContextId.Split('_');
	            // Fewer than five parts means failure, but any parts after the fifth are ignored.
	            if (serverContextIdParts.Length < 5)
	            {
	                parsedServerContextId = null;
	                return false;
	            }

	            // The factory is called once on each parse that passes the count check, so each
	            // result is a new object from it.
	            parsedServerContextId = _serverContextIdFactory();
	            parsedServerContextId.AssetId = new Guid(serverContextIdParts[0]);
	            parsedServerContextId.UiType = serverContextIdParts[1].Replace("%5F", "_");
	            parsedServerContextId.DevicePassword = serverContextIdParts[2].Replace("%5F", "_");
	            parsedServerContextId.DeviceAddress = serverContextIdParts[3].Replace("%5F", "_");
	            parsedServerContextId.CustomerId = new Guid(serverContextIdParts[4]);

	        }
	        catch (Exception)
	        {
	            // A null input string or a part that is not a valid Guid throws, and is reported
	            // here as false.
	            parsedServerContextId = null;
	            return false;
	        }

            return true;
        }

		public string Serialize(IServerContextId serverContextId)
		{
			// A '_' in UiType, DevicePassword or DeviceAddress is written as "%5F", so the fields
			// still split apart; TryDeserialize turns it back.
			var result = string.Format("{0}_{1}_{2}_{3}_{4}",
				serverContextId.AssetId,
				serverContextId.UiType?.Replace("_", "%5F"),
				serverContextId.DevicePassword?.Replace("_", "%5F"),
				serverContextId.DeviceAddress?.Replace("_", "%5F"),
				serverContextId.CustomerId);

			return result;
		}
	}
}

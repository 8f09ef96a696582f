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
	        // A null token, a bad Guid or a throwing factory all end here and return false instead
	        // of throwing.
	        try
	        {

	            string[] serverContextIdParts = serverContextId.Split('_');
	            // Parts beyond the fifth are ignored, so a token with extra underscores still
	            // parses, but fields after the split point shift.
	            if (serverContextIdParts.Length < 5)
	            {
	                parsedServerContextId = null;
	                return false;
	            }

	            parsedServerContextId = _serverContextIdFactory();
	            // The Guid text must not contain underscores. The default "D" format from
	            // Serialize never does.
	            parsedServerContextId.AssetId = new Guid(serverContextIdParts[0]);
	            parsedServerContextId.UiType = serverContextIdParts[1];
	            parsedServerContextId.DevicePassword = serverContextIdParts[2];
	            parsedServerContextId.DeviceAddress = serverContextIdParts[3];
	            parsedServerContextId.CustomerId = new Guid(serverContextIdParts[4]);

	        }
	        catch (Exception)
	        {
	            parsedServerContextId = null;
	            return false;
	        }

            return true;
        }

		public string Serialize(IServerContextId serverContextId)
		{
			// UiType, DevicePassword and DeviceAddress must not contain '_' to read back
			// unchanged.
			var result = string.Format("{0}_{1}_{2}_{3}_{4}",
				serverContextId.AssetId,
				serverContextId.UiType,
				serverContextId.DevicePassword,
				serverContextId.DeviceAddress,
				serverContextId.CustomerId);

			return result;
		}
	}
}

namespace Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext
{
	public interface IServerContextIdSerializer
	{
		bool TryDeserialize(string serverContextId, out IServerContextId parsedServerContextId);

		string Serialize(IServerContextId serverContextId);
	}
}

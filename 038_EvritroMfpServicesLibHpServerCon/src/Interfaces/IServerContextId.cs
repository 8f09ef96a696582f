using System;

namespace Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext
{
	public interface IServerContextId
	{
		Guid AssetId { get; set; }

		string UiType { get; set; }

		string DevicePassword { get; set; }

		string DeviceAddress { get; set; }

		Guid CustomerId { get; set; }
	}
}

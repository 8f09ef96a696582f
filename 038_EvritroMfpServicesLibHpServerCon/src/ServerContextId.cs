/*
 * Holds two Guids and three strings that ServerContextIdSerializer joins into one
 * underscore-separated string and parses back.
 */
using System;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;

namespace Evritro.Mfp.Services.Lib.Hp.ServerContext
{
	public class ServerContextId : IServerContextId
	{
		public Guid AssetId { get; set; }

		public string UiType { get; set; }

		public string DevicePassword { get; set; }

		public string DeviceAddress { get; set; }

		public Guid CustomerId { get; set; }
	}
}

/*
 * Holds per-thread hooks that the client proxy runs before sending a request and after getting a
 * response. Creating an instance makes it current on this thread, and Dispose clears it.
 */
using System;

namespace Evritro.Mps.JsonRpc
{
	public sealed class ChannelOperationContext : IDisposable
	{
		[ThreadStatic]
		private static ChannelOperationContext current;
		public ChannelOperationContext()
		{
			current = this;
		}
		public static ChannelOperationContext Current
		{
			get { return current; }
		}
		public Action BeforeSendingRequest { get; set; }
		public Action AfterReceivingResponse { get; set; }

		public void Dispose()
		{
			current = null;
		}
	}
}

using System;
using System.Collections.Concurrent;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	/// <summary>
	/// Remembers the attach message of each asset's card reader until the device reports the reader
	/// initialized, then hands (message id, customer, asset) to the registered callback.
	/// </summary>
	public class CardReaderInitializationHandler : ICardReaderInitializationHandler
	{
		private static readonly ConcurrentDictionary<Guid, string> PendingInitializations = new ConcurrentDictionary<Guid, string>();
		private static Action<string, Guid, Guid> _callback;

		public void RegisterCardReaderInitializedHandlerCallback(Action<string, Guid, Guid> callback)
		{
			_callback = callback;
		}

		public void InitializeCardReader(string messageId, CardReaderEvent cardReaderEvent)
		{
			PendingInitializations[cardReaderEvent.AssetId] = messageId;
		}

		public void HandleInitializedCardReader(string messageId, Guid customerId, Guid assetId)
		{
			PendingInitializations.TryRemove(assetId, out var attachMessageId);
			_callback?.Invoke(attachMessageId ?? messageId, customerId, assetId);
		}
	}
}

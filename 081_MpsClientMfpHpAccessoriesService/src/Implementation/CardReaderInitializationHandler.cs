using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	/// <summary>
	/// Sends the initialization of an attached card reader to its device and remembers the attach
	/// message of each asset until the device reports the reader initialized; that completes the
	/// pending initialization once, handing (message id, customer, asset) to the registered callback.
	/// </summary>
	public class CardReaderInitializationHandler : ICardReaderInitializationHandler
	{
		private static readonly ConcurrentDictionary<Guid, string> PendingInitializations = new ConcurrentDictionary<Guid, string>();
		private static Action<string, Guid, Guid> _callback;
		private readonly ICardReaderInitializationTransmitter _transmitter;

		public CardReaderInitializationHandler(ICardReaderInitializationTransmitter transmitter)
		{
			_transmitter = transmitter;
		}

		public void RegisterCardReaderInitializedHandlerCallback(Action<string, Guid, Guid> callback)
		{
			_callback = callback;
		}

		public void InitializeCardReader(string messageId, CardReaderEvent cardReaderEvent)
		{
			PendingInitializations[cardReaderEvent.AssetId] = messageId;
			_transmitter.InitializeCardReader(cardReaderEvent.AssetId, messageId, new Dictionary<string, object>());
		}

		public void HandleInitializedCardReader(string messageId, Guid customerId, Guid assetId)
		{
			if (PendingInitializations.TryRemove(assetId, out var attachMessageId))
			{
				_callback?.Invoke(attachMessageId, customerId, assetId);
			}
		}
	}
}

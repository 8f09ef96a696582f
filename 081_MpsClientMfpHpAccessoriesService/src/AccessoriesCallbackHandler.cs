/*
 * Receives accessory callbacks over WCF and turns them into work for the rest of the service. HID
 * report events are logged and passed straight to the HID report processor. Owned-accessory events
 * are decoded into the device's server context and the caller's Basic authorization header. They
 * are then written to the card event queue as card reader attached or detached events. An attach
 * first clears the card database state held for that asset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using OXPd.Service.Accessories;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using ElteLix.Mps.Client.Mfp;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService
{
	/// <summary>
	/// AddressFilterMode.Any lets WCF dispatch messages to this service even when their To address
	/// does not match the endpoint address.
	/// </summary>
	[ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
	public class AccessoriesCallbackHandler : IAccessoriesServiceCallback
	{
		private readonly Dictionary<string, object> _myLocks = new Dictionary<string, object>();

		private readonly ILogProvider _logger;
		private readonly IHidReportProcessor _hidReportProcessor;
		private readonly ICardEventQueueWriter _cardEventQueueWriter;
		private readonly IServerContextIdSerializer _serverContextIdSerializer;
		private readonly IBasicAuthHeaderParser _basicAuthHeaderParser;
		private readonly ICardDatabase _cardDatabase;

		public AccessoriesCallbackHandler
		(
			ILogProvider logger,
			IHidReportProcessor hidReportProcessor,
			ICardEventQueueWriter cardEventQueueWriter,
			IServerContextIdSerializer serverContextIdSerializer,
			IBasicAuthHeaderParser basicAuthHeaderParser,
			ICardDatabase cardDatabase
		)
		{
			_logger = logger;
			_cardEventQueueWriter = cardEventQueueWriter;
			_serverContextIdSerializer = serverContextIdSerializer;
			_basicAuthHeaderParser = basicAuthHeaderParser;
			_hidReportProcessor = hidReportProcessor;
			_cardDatabase = cardDatabase;
		}

		/// <summary>
		/// Logs the payload at verbose level and hands all handling to the HID report processor;
		/// nothing is checked here, so a null argument is passed on as is.
		/// </summary>
		public void HidReportEvent(HidReportEventData hidReportEventData)
		{
			this._logger.Runtime.LogVerbose(Constants.Vendor.Evritro, "[" + nameof (AccessoriesCallbackHandler) + "." + nameof (HidReportEvent) + "] called with " + hidReportEventData);
			this._hidReportProcessor.ProcessHidReportEvent(hidReportEventData);
		}

		public void OwnedAccessoryEvent(OwnedAccessoryEventData ownedAccessoryEventData)
		{
			var logPrefix = "AccessoriesCallbackHandler.OwnedAccessoryEvent";
			// A null payload or an unparsable serverContextId ends the call after an error is
			// logged, and no queue event is written.
			if (ownedAccessoryEventData == null)
			{
				_logger.Runtime.LogError(Constants.Vendor.Evritro, $"[{logPrefix}] called with null ownedAccessoryEventData");
				return;
			}

			if (!_serverContextIdSerializer.TryDeserialize(ownedAccessoryEventData.serverContextId, out IServerContextId serverContextId))
			{
				_logger.Runtime.LogError(Constants.Vendor.Evritro, $"[{logPrefix}] unable to parse server context Id: '{ownedAccessoryEventData.serverContextId}'");
				return;
			}

			IBasicAuthHeaderParserResponse basicAuthHeaderParserResponse;
			try
			{
				// Reads the Authorization header of the current web request; outside a web
				// operation context the null-conditional chain gives the parser null.
				basicAuthHeaderParserResponse = _basicAuthHeaderParser.ParseBasicAuthHeader(WebOperationContext.Current?.IncomingRequest?.Headers["Authorization"]);
			}
			catch (Exception e)
			{
				// A parser exception becomes an error response with empty credentials instead of
				// aborting the callback, so an attach event is still written, with empty
				// attestation fields.
				basicAuthHeaderParserResponse = new BasicAuthHeaderParserResponse()
				{
					Username = "",
					Password = "",
					IsError = true,
					ErrorDescription = e.ToString()
				};
			}

			switch (ownedAccessoryEventData.eventCode)
			{
				// Detached events carry only identity and USB ids: UiType is empty, and device
				// address, password and attestation values are left unset.
				case OwnedAccessoryEventCode.OWNEDACCESSORY_EVT_DETACHED:
					_cardEventQueueWriter.Write(
						new Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent()
						{
							EventType = "CardReaderDetached",
							AssetId = serverContextId.AssetId,
							CustomerId = serverContextId.CustomerId,
							Vid = (int)ownedAccessoryEventData.vendorId,
							Pid = (int)ownedAccessoryEventData.productId,
							UiType = "",
							AccessoriesContextId = ownedAccessoryEventData.accessoryContextId
						});
					break;
				// Attach and reattach are handled the same way.
				case OwnedAccessoryEventCode.OWNEDACCESSORY_EVT_ATTACHED:
				case OwnedAccessoryEventCode.OWNEDACCESSORY_EVT_REATTACHED:
					// Reset runs before the event is queued, so fragments and the last good
					// ordinal stored for this asset before the attach are dropped.
					_cardDatabase.Reset(serverContextId.AssetId);
					_cardEventQueueWriter.Write(new Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent()
					{
						EventType = "CardReaderAttached",
						AssetId = serverContextId.AssetId,
						CustomerId = serverContextId.CustomerId,
						Vid = (int)ownedAccessoryEventData.vendorId,
						Pid = (int)ownedAccessoryEventData.productId,
						UiType = serverContextId.UiType,
						DeviceIpAddress = serverContextId.DeviceAddress,
						DevicePassword = serverContextId.DevicePassword,
						AccessoriesContextId = ownedAccessoryEventData.accessoryContextId,
						DeviceAttestationUsername = basicAuthHeaderParserResponse.Username,
						DeviceAttestationToken = basicAuthHeaderParserResponse.Password
					});
					break;
				// Any other event code is logged and produces no queue event.
				default:
					_logger.Runtime.LogError(Constants.Vendor.Evritro, $"[{logPrefix}] unhandled event code '{ownedAccessoryEventData.eventCode}' for device '{serverContextId.AssetId}'");
					break;
			}
		}

		public void RemoteHidReportEvent(string encryptedDataContainer)
		{
		}
	}
}

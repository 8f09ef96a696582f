using System;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using OXPd.Service.Accessories;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	/// <summary>
	/// Turns the HID reports of a card reader into card swipes: the reports are unwrapped, joined
	/// with the earlier fragments of the swipe (by ordinal) until the frame end arrives, translated
	/// into a card id and queued as a "CardSwipe" event.
	/// </summary>
	public class HidReportProcessor : IHidReportProcessor
	{
		private const char FrameEnd = '\r';

		private readonly ILogProvider _logger;
		private readonly IUsbUnwrapper _usbUnwrapper;
		private readonly ICardDataParser _cardDataParser;
		private readonly ICardIdTranslator _cardIdTranslator;
		private readonly ICardEventQueueWriter _cardEventQueueWriter;
		private readonly IServerContextIdSerializer _serverContextIdSerializer;

		public HidReportProcessor(ILogProvider logger, IUsbUnwrapper usbUnwrapper, ICardDataParser cardDataParser,
			ICardIdTranslator cardIdTranslator, ICardEventQueueWriter cardEventQueueWriter, IServerContextIdSerializer serverContextIdSerializer)
		{
			_logger = logger;
			_usbUnwrapper = usbUnwrapper;
			_cardDataParser = cardDataParser;
			_cardIdTranslator = cardIdTranslator;
			_cardEventQueueWriter = cardEventQueueWriter;
			_serverContextIdSerializer = serverContextIdSerializer;
		}

		public void ProcessHidReportEvent(HidReportEventData hidReportEventData)
		{
			if (hidReportEventData == null)
			{
				return;
			}
			if (!_serverContextIdSerializer.TryDeserialize(hidReportEventData.serverContextId, out IServerContextId serverContextId))
			{
				_logger.Runtime.LogError(Vendor.HP, $"[{nameof(HidReportProcessor)}] unable to parse server context Id: '{hidReportEventData.serverContextId}'");
				return;
			}

			var fragment = _usbUnwrapper.RemoveUsbWrapper(hidReportEventData.hidReports, hidReportEventData.vendorId, hidReportEventData.productId);
			if (string.IsNullOrEmpty(fragment))
			{
				return;
			}
			var frame = _cardDataParser.GetCardId(serverContextId.AssetId, serverContextId.CustomerId, fragment, hidReportEventData.ordinal, FrameEnd);
			if (string.IsNullOrEmpty(frame))
			{
				return;
			}
			var cardId = _cardIdTranslator.GetCardId(serverContextId.AssetId, serverContextId.CustomerId,
				hidReportEventData.vendorId, hidReportEventData.productId, frame)?.TrimEnd(FrameEnd);
			if (string.IsNullOrEmpty(cardId))
			{
				return;
			}

			_cardEventQueueWriter.Write(new CardReaderEvent
			{
				EventType = "CardSwipe",
				AssetId = serverContextId.AssetId,
				CustomerId = serverContextId.CustomerId,
				Vid = hidReportEventData.vendorId,
				Pid = hidReportEventData.productId,
				AccessoriesContextId = hidReportEventData.accessoryContextId,
				CardId = cardId,
				UiType = serverContextId.UiType,
				DeviceIpAddress = serverContextId.DeviceAddress,
				DevicePassword = serverContextId.DevicePassword
			});
		}
	}
}

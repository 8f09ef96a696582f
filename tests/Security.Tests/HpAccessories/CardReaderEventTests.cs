using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Hp.ServerContext;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.Hp.AccessoriesService;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using OXPd.Service.Accessories;
using Security.Tests.HpAuth;
using Security.Tests.XeroxDeployment;
using Xunit;

namespace Security.Tests.HpAccessories
{
    /// <summary>
    /// The accessories callback (D1): HID reports of a card reader become card swipes, attach and
    /// detach events become card reader events.
    /// </summary>
    public class CardReaderEventTests
    {
        private static readonly Guid AssetId = Guid.NewGuid();
        private static readonly Guid CustomerId = Guid.NewGuid();
        private static readonly string ServerContextId = $"{AssetId}_WJ40_cGFzcw==_10.1.1.1_{CustomerId}";

        private readonly List<CardReaderEvent> _queued = new List<CardReaderEvent>();
        private readonly AccessoriesCallbackHandler _handler;

        public CardReaderEventTests()
        {
            var logger = Fake<ILogger>.Create();
            var logProvider = Fake<ILogProvider>.Create((m, a) => logger);
            var queue = Fake<ICardEventQueueWriter>.Create((m, a) => { _queued.Add((CardReaderEvent)a[0]); return null; });
            var serializer = new ServerContextIdSerializer(() => new ServerContextId());
            var detector = new Mfp24ReaderDetector();
            var database = new CardDatabase();
            var processor = new HidReportProcessor(logProvider, new UsbUnwrapper(detector), new CardDataParser(database),
                new CardIdTranslator(new DefaultCardDecodeSettingsProvider(), detector), queue, serializer);
            _handler = new AccessoriesCallbackHandler(logProvider, processor, queue, serializer,
                Fake<ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces.IBasicAuthHeaderParser>.Create((m, a) =>
                    new ElteLix.Mps.Client.Mfp.AssetTokenValidator.BasicAuthHeaderParserResponse { Username = "", Password = "" }), database);
        }

        /// <summary>Key reports of a keyboard card reader: usage code in byte 2.</summary>
        private static HidReportEventData Keys(long ordinal, string text) => new HidReportEventData
        {
            serverContextId = ServerContextId,
            accessoryContextId = "ctx-1",
            vendorId = 0x08FF,
            productId = 0x0009,
            ordinal = ordinal,
            hidReports = text.Select(c => new HidReport
            {
                // A keyboard types a capital with Shift (modifier byte 0, left Shift 0x02).
                data = new byte[] { char.IsUpper(c) ? (byte)0x02 : (byte)0, 0, c == '\r' ? (byte)0x28 : c == '0' ? (byte)0x27
                    : char.IsLetter(c) ? (byte)(0x04 + char.ToLowerInvariant(c) - 'a') : (byte)(0x1E + c - '1'), 0, 0, 0, 0, 0 }
            }).ToArray()
        };

        [Fact]
        public void A_swipe_sent_in_consecutive_fragments_is_queued_once_with_the_card_number()
        {
            _handler.HidReportEvent(Keys(1, "1234"));
            Assert.Empty(_queued);

            _handler.HidReportEvent(Keys(2, "5607\r"));

            var swipe = Assert.Single(_queued);
            Assert.Equal("CardSwipe", swipe.EventType);
            Assert.Equal("12345607", swipe.CardId);
            Assert.Equal(AssetId, swipe.AssetId);
            Assert.Equal(CustomerId, swipe.CustomerId);
            Assert.Equal("10.1.1.1", swipe.DeviceIpAddress);
        }

        [Fact]
        public void A_card_with_capitals_typed_with_shift_is_queued_with_its_capitals()
        {
            using (var site = new HpSite(b => b.RegisterInstance(Fake<ICardEventQueueWriter>.Create((m, a) => { _queued.Add((CardReaderEvent)a[0]); return null; })),
                       modules: new AccessoriesServiceAutofacModule()))
            {
                site.Resolve<IAccessoriesServiceCallback>().HidReportEvent(Keys(1, "04A1b2\r"));
            }

            Assert.Equal("04A1b2", Assert.Single(_queued).CardId);
        }

        [Fact]
        public void A_swipe_with_a_missing_fragment_or_an_unreadable_context_is_dropped()
        {
            _handler.HidReportEvent(Keys(1, "1234"));
            _handler.HidReportEvent(Keys(3, "5607\r"));
            var unreadable = Keys(4, "99\r");
            unreadable.serverContextId = "not-a-context";
            _handler.HidReportEvent(unreadable);

            Assert.Empty(_queued);
        }

        [Fact]
        public void Attach_resets_the_pending_swipe_and_attach_and_detach_are_queued_as_reader_events()
        {
            _handler.HidReportEvent(Keys(1, "1234"));
            _handler.OwnedAccessoryEvent(new OwnedAccessoryEventData
            {
                eventCode = OwnedAccessoryEventCode.OWNEDACCESSORY_EVT_ATTACHED,
                serverContextId = ServerContextId,
                vendorId = 0x0C27,
                productId = 0x3BFA,
                accessoryContextId = "ctx-1"
            });
            _handler.OwnedAccessoryEvent(new OwnedAccessoryEventData
            {
                eventCode = OwnedAccessoryEventCode.OWNEDACCESSORY_EVT_DETACHED,
                serverContextId = ServerContextId,
                vendorId = 0x0C27,
                productId = 0x3BFA
            });
            // Only the tail of the swipe interrupted by the attach arrives: nothing joins it.
            _handler.HidReportEvent(Keys(2, "5607\r"));

            Assert.Equal(new[] { "CardReaderAttached", "CardReaderDetached" }, _queued.Select(e => e.EventType));
            Assert.Equal("WJ40", _queued[0].UiType);
            Assert.Equal(0x3BFA, _queued[0].Pid);
            Assert.Equal(AssetId, _queued[1].AssetId);
        }
    }
}

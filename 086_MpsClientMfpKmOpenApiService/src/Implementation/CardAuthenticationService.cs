/*
 * Handles authentication events from a device SDK. Each event's device node is parsed as a GUID,
 * the session for that device is loaded, and a customer context is opened around the rest of the
 * work. Card-reader requests then turn the raw reader data into a card ID, queue a card swipe
 * event after a configured delay, and answer the device at once. Other requests log the user and
 * cache parameters and allow login and print. The card ID format depends on the reader product
 * name and on the environment's forced-keystroking, mask, shift and reverse settings. The handler
 * keeps no state between calls and writes every outcome into the event's response object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Security.Principal;
using System.Threading.Tasks;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using Evritro.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Core.CustomerContext.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Models.AuthenticationServices;
using Autofac.Features.OwnedInstances;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    /// <summary>
    /// Holds only injected collaborators and no mutable fields of its own. Per-event data lives in
    /// the event args and in the session looked up for the device.
    /// </summary>
    public class CardAuthenticationService : ICardAuthenticationService
    {
        private readonly ILogProvider _logger;
        private readonly IProfilingService _profilingService;
        private readonly IKmDeviceManager _deviceManager;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly IKmEnvironment _kmEnvironment;
        private readonly Func<IKmDevice> _kmDeviceFactory;
        private readonly ICardEventQueueWriter _cardEventQueueWriter;
        private readonly ICustomerContextHelper _customerContextHelper;

        /// <summary>
        /// Stores each dependency as given, with no null checks. A null collaborator only shows up
        /// when the handler or the card-parsing helpers first use it.
        /// </summary>
        public CardAuthenticationService(ILogProvider logger,
            IProfilingService profilingService,
            IKmDeviceManager deviceManager,
            ISppAuthenticationService authenticationService,
            ISessionService sessionService,
            IKmEnvironment kmEnvironment,
            Func<IKmDevice> kmDeviceFactory,
            ICardEventQueueWriter cardEventQueueWriter,
            ICustomerContextHelper customerContextHelper)
        {
            _logger = logger;
            _profilingService = profilingService;
            _deviceManager = deviceManager;
            this._authenticationService = authenticationService;
            _sessionService = sessionService;
            _kmEnvironment = kmEnvironment;
            _kmDeviceFactory = kmDeviceFactory;
            _cardEventQueueWriter = cardEventQueueWriter;
            _customerContextHelper = customerContextHelper;
        }

        #region Implementation of IAuthenticationService (mirroring SDK)
        /// <summary>
        /// Every early exit sets Result on the response. Node-parsing or session-loading failures
        /// return false before any other response field is written; later exits set Result true.
        /// The session lookup blocks on Task.Result, so the SDK callback thread waits for the
        /// session service.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "session is disposed through the EndCustomerContext call")]
        public void OnUserAuthenticate(object sender, UserAuthenticateWithBrowserEventArgs e)
        {
            Guid uniqueDeviceId = Guid.Empty;
            KmSession session = null;
            try
            {
                // MfpNode must parse as a GUID, or the request is rejected. The casts assume the
                // request is an AuthDevRequest; an InvalidCastException is caught below and also
                // gives Result false.
                if (Guid.TryParse(((AuthDevRequest) e.Request).MfpNode, out uniqueDeviceId))
                {
                    uniqueDeviceId = Guid.Parse(((AuthDevRequest) e.Request).MfpNode);
                    // Any exception from the async lookup arrives wrapped in an AggregateException
                    // and lands in the catch below. The converted session is later cast to
                    // SessionWrapper to open the customer context.
                    session = KmSession.Convert(_sessionService.GetSessionAsync(uniqueDeviceId).Result);
                }
                else
                {
                    _logger.Runtime.LogError(Vendor.Konica,"MfpNode value is not valid assetId");
                    ((AuthDevResponse) e.Response).Result = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Konica, ex, "[CardAuthenticationService.OnUserAuthenticate] Error getting session");
                ((AuthDevResponse) e.Response).Result = false;
                return;
            }

            // The checkpoint is keyed by the device GUID string, so profiling entries group per
            // device.
            _profilingService.RecordCheckpoint(uniqueDeviceId.ToString(), Category.CardSwipeProcessing, Vendor.Konica, "[CardAuthenticationService.OnUserAuthenticate] Processing card swipe");

            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticatioService.OnUserAuthenticate]");

            // reset result from previous card auth attempt
            ((AuthDevResponse)e.Response).Result = true;

            // EnableAuthenticationParameters is required to keep the job private from a swipe and the walkup
            // This is required for KM
            e.Response.EnableAuthenticationParameters = true;

            // this is required for the KO
            e.Response.EnableAuthenticationCacheParameters = true;
            // The SDK arrays are written by index 0 to 2, so they must already hold at least three
            // slots. The same values 1, 2, 3 go into the string cache array and the integer array.
            e.Response.AuthenticationCacheParameters[0] = "1";
            e.Response.AuthenticationCacheParameters[1] = "2";
            e.Response.AuthenticationCacheParameters[2] = "3";
            e.Response.AuthenticationParameters[0] = 1;
            e.Response.AuthenticationParameters[1] = 2;
            e.Response.AuthenticationParameters[2] = 3;

            // The using block disposes the context on every return inside it, including the early
            // returns in the card branch.
            using (var _ = _customerContextHelper.BeginCustomerContext(((SessionWrapper)session).CustomerId, ((SessionWrapper)session).Device.AssetId.ToString(), ((SessionWrapper)session).User.UserId))
            {
                // Any card type other than NotUse is handled as a swipe. Only NotUse requests
                // reach the login/print path below.
                if (e.Request.CardType != AuthenticationDeviceCardType.NotUse)
                {
                    // ignore this next swipe if we are unlocked
                    if (session.IsUnlocked)
                    {
                        //because of user open the API application without closing, just read card then response result = true
                        ((AuthDevResponse)e.Response).Result = true;
                        ((AuthDevResponse)e.Response).ErrorMessage = null;

                        // to allow secure release job to retain & work continuously between consecutive card swipe attempt
                        e.Response.Completion = false;
                        // Returns before any card data is read, so no card event is queued while
                        // the session is unlocked.
                        return;
                    }

                    _logger.Runtime.Log(Vendor.Konica, "MFP > APP: Authentication request from the " + e.Request.AuthenticationDevice.Product);

                    // based on the type of card reader, the card ID that is returned is in a different format.
                    //     The following algorithms have been put on place in order to deal with the formatting differences.
                    bool isKeyboardEmulation = e.Request.AuthenticationDevice.Product.ToLower().Contains("keyboard emulation card reader");
                    // Both parsing helpers size their buffers from stream.Length and read from the
                    // current position. The stream must report its length and should sit at its
                    // start.
                    Stream s = e.Request.AuthenticationData;
                    string cardID = string.Empty;

                    // The product match is case-insensitive through ToLower. Every other product
                    // name goes through the CCID parsing path.
                    if (isKeyboardEmulation)
                    {
                        try
                        {
                            // Any exception while reading or converting the data rejects the login
                            // with the message below; there is no retry.
                            cardID = GetCardIdFromKeyStrokingReader(s);
                        }
                        catch
                        {
                            _logger.Runtime.Log(Vendor.Konica, "APP > MFP: Data from card is invalid - rejecting login" + Environment.NewLine);
                            ((AuthDevResponse)e.Response).Result = false;
                            ((AuthDevResponse)e.Response).ErrorMessage = ("Login error\\" + "Data from your card is invalid!");
                            return;
                        }
                    }
                    else
                    {
                        // KO extracts the first part of the raw data when calling e.Request.CardIDString
                        //    We need to extract the raw card data for parsing.
                        try
                        {
                            cardID = GetCardIdFromCcidReader(s);
                        }
                        catch
                        {
                            _logger.Runtime.Log(Vendor.Konica, "APP > MFP: Data from card is invalid - rejecting login" + Environment.NewLine);
                            ((AuthDevResponse)e.Response).Result = false;
                            ((AuthDevResponse)e.Response).ErrorMessage = ("Login error\\" + "Data from your card is invalid!");
                            return;
                        }
                    }

                    // Only the card ID, device identity, customer, IP address and device password
                    // are filled. The attestation fields are null and the USB ids are zero.
                    var cardEvent = new CardReaderEvent
                    {
                        AccessoriesContextId = null,
                        AssetId = uniqueDeviceId,
                        CardId = cardID,
                        CustomerId = ((SessionWrapper)session).CustomerId,
                        DeviceAttestationToken = null,
                        DeviceAttestationUsername = null,
                        DeviceIpAddress = ((DevRequestEventArgs)e).IPAddress,
                        DevicePassword = session.DevicePassword,
                        EventType = "CardSwipe",
                        Pid = 0,
                        UiType = "",
                        Vid = 0
                    };

                    // The task is not awaited, so the response goes back to the device before the
                    // event is written. Exceptions from the delay or the write are never seen by
                    // this handler. The event object is captured and written once after
                    // CardSwipeTransmitDelay.
                    Task.Run(async () =>
                    {
                        await Task.Delay(_kmEnvironment.CardSwipeTransmitDelay);
                        _cardEventQueueWriter.Write(cardEvent);
                    });
                    ((AuthDevResponse)e.Response).Result = true;
                    ((AuthDevResponse)e.Response).ErrorMessage = null;

                    // A swipe that queues an event leaves Completion false, the same as the
                    // unlocked case.
                    e.Response.Completion = false;
                    return;
                }

                // Reached for non-card requests. The two logs below read e.Response.User, so the
                // SDK must supply a non-null User here.
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticatioService.OnUserAuthenticate] Authentication request was not from a card.");
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticatioService.OnUserAuthenticate] User name: " + e.Response.User.UserName);
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticatioService.OnUserAuthenticate] User Id: " + e.Response.User.UserID);

                // Builds a comma-separated list and trims the trailing separator. For ["a","b"]
                // the text "Authentication Parameters: a, b, " loses its last two characters and
                // becomes "...: a, b".
                if (e.Request.AuthenticationCacheParameters != null && e.Request.AuthenticationCacheParameters.Length > 0)
                {
                    var s = "Authentication Parameters: ";
                    foreach (var arg in e.Request.AuthenticationCacheParameters)
                    {
                        s += arg + ", ";
                    }

                    s = s.Substring(0, s.Length - 2);
                    _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticatioService.OnUserAuthenticate] " + s);
                }

                //PHARVONE-18722
                //Configured so KM allows access only, this is required for secure jobs as the SDS 
                //cancelling the job through the service currently causes 500 after the function completes
                //the pull and this is what ultimately causes the issue as SDS thinks it failed
                //status says the job is deleted but there is leftover metadata it's storing
                e.Response.AllowLogin = true;
                e.Response.AllowPrint = true;
                // Unlike the swipe path, this path sets Completion to true.
                e.Response.Completion = true;
            }
        }

        /// <summary>
        /// Two modes. When keystroking is forced, raw bytes are hex-encoded, so bytes 0x31 0x32
        /// give "3132". Otherwise each byte is cast to a char, so the same bytes give "12". Both
        /// loops run stream.Length times.
        /// </summary>
        private string GetCardIdFromKeyStrokingReader(Stream stream)
        {
            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromKeyStrokingReader] Processing Card ID");
            // The int buffer is filled only in the character-per-byte branch.
            int[] data = new int[stream.Length];
            string cardID = string.Empty;

            if (_kmEnvironment.CustomCardReaderForceKeystroking)
            {
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromKeyStrokingReader] Forcing keystroking algorithm");
                byte[] dataBytes = new byte[stream.Length];
                for (var i = 0; i < stream.Length; i++)
                {
                    dataBytes[i] = (byte)stream.ReadByte();
                }
                cardID = HexBytesToString(dataBytes);
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Card ID: " + cardID);
            }
            else
            {
                for (var i = 0; i < stream.Length; i++)
                {
                    data[i] = stream.ReadByte();
                    cardID += ((char)data[i]).ToString();
                }
            }

            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromKeyStrokingReader] Card ID: " + cardID);
            return cardID;
        }

        /// <summary>
        /// Three outcomes. Forced keystroking gives the full hex string. Data of 16 bytes or less
        /// uses its first 8 bytes with mask, shift and optional byte reversal and returns a decimal
        /// number. Longer data gives the full hex string, optionally reversed character by
        /// character.
        /// </summary>
        private string GetCardIdFromCcidReader(Stream stream)
        {
            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Processing Card ID");
            var cardID = string.Empty;

            if (_kmEnvironment.CustomCardReaderForceKeystroking)
            {
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Forcing keystroking algorithm");
                cardID = string.Empty;
                byte[] dataBytes = new byte[stream.Length];
                for (var i = 0; i < stream.Length; i++)
                {
                    dataBytes[i] = (byte)stream.ReadByte();
                }
                cardID = HexBytesToString(dataBytes);
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Card ID: " + cardID);
                return cardID;
            }

            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Using custom algorithm");

            // Zero is also the result when the mask text fails to parse, since TryParse leaves 0
            // on failure.
            ulong _cardMask = 0x0;
            var mask = _kmEnvironment.CustomCardReaderMask;
            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Mask: " + mask);
            // Only the text after the first "x" is kept, so "0x00FFFF00" becomes "00FFFF00". Text
            // without an "x" is used whole.
            var indexOfx = mask.IndexOf("x", StringComparison.Ordinal);
            if (indexOfx >= 0)
            {
                mask = mask.Substring(indexOfx + 1);
            }
            // A ulong holds at most 16 hex digits, so longer masks keep only their first 16
            // characters.
            if (mask.Length > 16)
            {
                mask = mask.Substring(0, 16);
            }
            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Mask: " + mask);
            ulong.TryParse(mask, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _cardMask);

            var cardShift = _kmEnvironment.CustomCardReaderShift;
            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Shift: " + cardShift);

            var cardReverse = _kmEnvironment.CustomCardReaderReverse;
            _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Reverse: " + cardReverse);

            cardID = string.Empty;

            // Exactly 8 reads are made whatever the length. If the stream holds fewer bytes,
            // ReadByte returns -1, which formats as "FFFFFFFF" in cardID and becomes 0xFF in the
            // byte array.
            if (stream.Length <= 16)
            {
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Card data is <= 16 bytes but we're only using the first 8 bytes.");

                // Read the first part of the raw data which matches the device behavior
                var cardData = new int[8];
                for (var i = 0; i < 8; i++)
                {
                    cardData[i] = (stream.ReadByte());
                    cardID += cardData[i].ToString("X2");
                }

                // With no mask and no shift, the ID is the uppercase hex of the first 8 bytes,
                // e.g. 16 characters such as "0102030405060708".
                if (_cardMask == 0x0 && cardShift == 0)
                {
                    _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Mask and shift were 0. No further processing can be done.");
                    _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Card ID: " + cardID);
                    return cardID;
                }

                var data = new byte[8];
                for (var i = 0; i < 8; i++)
                {
                    data[i] = (byte)cardData[i];
                }

                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Raw bytes: " + HexBytesToString(data));
                // Bytes are reversed when the Reverse setting is false. With bytes 01..08 and
                // false, the array becomes 08..01, and BitConverter on a little-endian machine
                // yields 0x0102030405060708, making the first stream byte the most significant.
                if (!cardReverse)
                {
                    _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Reversing bytes.");
                    Array.Reverse(data);
                    _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Raw bytes reversed: " + HexBytesToString(data));
                }

                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Applying mask and shift.");
                // BitConverter uses the machine's byte order, so the numeric value depends on that
                // order as well as on the reversal above.
                var cardNo = BitConverter.ToUInt64(data, 0);
                var cardNo2 = string.Empty;
                cardNo2 = String.Format("0x{0,16}", cardNo.ToString("X16"));
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Raw card data: " + cardNo2);
                cardNo2 = String.Format("0x{0,16}", _cardMask.ToString("X16"));
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Mask         : " + cardNo2);
                // Example: 0x0102030405060708 & 0x00000000FFFF0000 = 0x0000000005060000. A zero
                // mask with a nonzero shift always ends as "0".
                cardNo = cardNo & _cardMask;
                cardNo2 = String.Format("0x{0,16}", cardNo.ToString("X16"));
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Data & mask  : " + cardNo2);
                // Continuing the example, a shift of 16 gives 0x0506. C# uses only the low six
                // bits of a ulong shift count, so a shift of 64 behaves as 0.
                cardNo = cardNo >> cardShift;
                cardNo2 = String.Format("0x{0,16}", cardNo.ToString("X16"));
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Shifted      : " + cardNo2);
                // The result is decimal, so 0x0506 becomes "1286", unlike the hex IDs from the
                // other paths.
                cardID = cardNo.ToString();
            }
            else
            {
                // Data longer than 16 bytes ignores mask and shift. Every byte becomes two
                // uppercase hex digits.
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Card data is > 16 bytes converting the whole value to a hex string.");

                // Convert the whole value into a string if it is greater than 16 bytes
                for (var i = 0; i < stream.Length; i++)
                {
                    var c = stream.ReadByte();
                    cardID += c.ToString("X2");
                }

                // reverse if needed
                _logger.Runtime.Log(Vendor.Konica, "[CardAuthenticationServices.GetCardIdFromCcidReader] Card ID      : " + cardID);
                // Here the check is on true, the opposite sense of the byte reversal above.
                // Characters, not bytes, are reversed, so "0A1B" becomes "B1A0" and the digits
                // inside each byte swap too.
                if (cardReverse)
                {
                    _logger.Runtime.Log(Vendor.Konica, "Reversing bytes.");
                    var array = cardID.ToCharArray();
                    Array.Reverse(array);
                    cardID = new string(array);
                }
            }
            _logger.Runtime.Log(Vendor.Konica, "Card ID      : " + cardID);
            return cardID;
        }

        /// <summary>
        /// Converts a hex string back to bytes through SoapHexBinary, e.g. "0A1B" gives {0x0A,
        /// 0x1B}.
        /// </summary>
        private byte[] StringToHexBytes(string val)
        {
            return SoapHexBinary.Parse(val).Value;
        }

        /// <summary>
        /// Encodes each byte as two hex digits through SoapHexBinary, e.g. {0x0A, 0x1B} gives
        /// "0A1B"; the forced-keystroking paths use this to build their IDs.
        /// </summary>
        private string HexBytesToString(byte[] val)
        {
            return new SoapHexBinary(val).ToString();
        }


        #endregion
    }
}

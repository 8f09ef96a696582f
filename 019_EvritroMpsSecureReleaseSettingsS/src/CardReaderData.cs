/*
 * Lists the supported card readers, plus the supported Mfp24 card types as plain strings.
 */
using System.Collections.Generic;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public class CardReaderData
    {
        public ICollection<CardReaderSupported> SupportedCardReaders { get; set; }
        
        public ICollection<string> SupportedMfp24CardTypes { get; set; }
    }
}

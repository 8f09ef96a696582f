/*
 * Lazily loads four card type strings from Mfp24SupportedCards.xml, located through AppDataLocator
 * for Vendor.Hp. It deserializes the whole file into a second instance of this class and copies
 * its values. Each CardType getter returns its cached field and, while that field is null, calls
 * Initialize to try the load again. Load failures are logged through the optional logger given to
 * SetLogger and leave the value null.
 */
namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    using ElteLix.Mps.Client.Mfp.Common.Implementation;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    /// <summary>
    /// This class supports validating attached reader hardware.
    /// </summary>
    public partial class Mfp24SupportedCards : IMfp24SupportedCards
    {
        /// <summary>
        /// Optional; while it is null, load exceptions are swallowed without being logged.
        /// </summary>
        private ILogProvider _logger;
        /// <summary>
        /// Resolved once by SetSettingsFilePath and reused for every later load attempt.
        /// </summary>
        private string _settingsPath = string.Empty;
        private string _cardType1;
        private string _cardType2;
        private string _cardType3;
        private string _cardType4;

        /// <summary>
        /// Serializes opening and deserializing the file for callers sharing this instance; it does
        /// not guard the path or the card type fields.
        /// </summary>
        private readonly object streamLock = new object();

        private void SetSettingsFilePath()
        {
            if (string.IsNullOrEmpty(this._settingsPath))
            {
                this._settingsPath = AppDataLocator.GetFile(Vendor.Hp, "Mfp24SupportedCards.xml");
            }
        }

        /// <summary>
        /// Returns true only when the file exists and deserializes; a missing file returns false
        /// without logging. A successful load sets all four card types at once through their
        /// setters.
        /// </summary>
        private bool Initialize()
        {
            FileStream fmFileStrmDev = null;

            try
            {
                this.SetSettingsFilePath();
                if (!File.Exists(this._settingsPath)) return false;

                lock (streamLock)
                {
                    fmFileStrmDev = new FileStream(this._settingsPath, FileMode.Open);
                    var xmlSerializer = new XmlSerializer(typeof(Mfp24SupportedCards));
                    var mfpSupportedCards = (Mfp24SupportedCards)xmlSerializer.Deserialize(fmFileStrmDev);
                    fmFileStrmDev.Dispose();

                    this.CardType1 = mfpSupportedCards.CardType1;
                    this.CardType2 = mfpSupportedCards.CardType2;
                    this.CardType3 = mfpSupportedCards.CardType3;
                    this.CardType4 = mfpSupportedCards.CardType4;

                    return true;
                }
            }
            catch (Exception ex)
            {
                var logger = this._logger;
                if (logger != null) logger.Runtime.LogError(Vendor.Hp, ex, "Exception caught in [Mfp24SupportedCards.Initialize] while deserializing " + this._settingsPath);
                // Disposes the stream when deserialization throws before the dispose inside the
                // lock is reached.
                if (fmFileStrmDev != null) fmFileStrmDev.Dispose();
            }

            return false;
        }

        public void SetLogger(ILogProvider logger)
        {
            this._logger = logger;
        }

        public string CardType1
        {
            // While the field is null, every get reads the file again. A card type that is absent
            // from the file, or set to null, therefore causes a file read on each access, and a
            // failed load returns null.
            get { return this._cardType1 ?? (this.Initialize() ? this._cardType1 : null); }
            set { this._cardType1 = value; }
        }

        public string CardType2
        {
            get { return this._cardType2 ?? (this.Initialize() ? this._cardType2 : null); }
            set { this._cardType2 = value; }
        }

        public string CardType3
        {
            get { return this._cardType3 ?? (this.Initialize() ? this._cardType3 : null); }
            set { this._cardType3 = value; }
        }

        public string CardType4
        {
            get { return this._cardType4 ?? (this.Initialize() ? this._cardType4 : null); }
            set { this._cardType4 = value; }
        }
    }
}

namespace ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces
{
    /// <summary>
    /// USB product ids of the OEM card reader accessories.
    /// </summary>
    public static class ProductIdsAccessories
    {
        public const int MFD_OEM_Enclosure_Accessories = 0x3BFA;
        public const int MFD_OEM_Small_Enclosure_Accessories = 0x3BFB;
        public const int MFD_OEM_EMV_Contactless_Card_Accessories = 0x3BFC;
    }

    /// <summary>
    /// How a reader delivers the data of a card type.
    /// </summary>
    public enum CardRreaderDataTypes
    {
        ReaderRawHex,
        Mfp26BitDecodeProx,
        Mfp26BitDecodeData,
        Mfp26BitDecodeEmvCL,
        Mfp26BitDecodeEmvCtc
    }

    /// <summary>
    /// A card technology a reader supports: its name, data type, the reader command that activates it
    /// and the product ids of the reader and of the module that reads it.
    /// </summary>
    public class SupportedCardData
    {
        public SupportedCardData(string description, CardRreaderDataTypes dataType, string command, int readerProductId, int moduleProductId)
        {
            Description = description;
            DataType = dataType;
            Command = command;
            ReaderProductId = readerProductId;
            ModuleProductId = moduleProductId;
        }

        public string Description { get; }

        public CardRreaderDataTypes DataType { get; }

        public string Command { get; }

        public int ReaderProductId { get; }

        public int ModuleProductId { get; }
    }
}

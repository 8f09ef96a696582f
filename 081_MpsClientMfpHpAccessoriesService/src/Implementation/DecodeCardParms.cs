namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	/// <summary>
	/// How the data bits of one card type are turned into a card number (parity to strip, bit order,
	/// facility code and id split, number formats).
	/// </summary>
	public class DecodeCardParms
	{
		public string Value { get; set; }
		public byte NumDataBits { get; set; }
		public byte LeadParity { get; set; }
		public byte TrailParity { get; set; }
		public bool SendFAC { get; set; }
		public bool FACHex { get; set; }
		public bool SendID { get; set; }
		public bool IdHex { get; set; }
		public byte IDBits { get; set; }
		public bool FixedFAC_ID { get; set; }
		public byte FACDigits { get; set; }
		public byte IDDigits { get; set; }
		public byte CardSize { get; set; }
		public bool RdOnlyCardSize { get; set; }
		public bool InvertWeigand { get; set; }
		public string FAC_ID_Delim { get; set; }
		public bool BitMath_64 { get; set; }
		public bool ReverseWeigandBytes { get; set; }
		public bool ReverseWeigandBits { get; set; }
	}
}

/*
 * Builds the default card decode settings from an XML document held in a string constant. The
 * constructor reads the text through SceReader, deserializes it with XmlSerializer into
 * DataDecodeDefaults, and copies each CardType entry field by field into a DecodeCardParms. The
 * resulting list is exposed as DefaultCardDecodeSettings, which CardIdTranslator searches by Value
 * to pick how a raw read is decoded. The module registers this type without a lifetime, so the
 * parse is repeated on each resolution.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	public class DefaultCardDecodeSettingsProvider : IDefaultCardDecodeSettingsProvider
	{
		/// <summary>
		/// The document element is tr5018 and holds an Options element followed by CardType
		/// elements. DataDecodeDefaults maps only CardType, so XmlSerializer skips Options by
		/// default. Edits must keep the text well-formed XML, since a parse error is raised while
		/// this provider is being constructed.
		/// </summary>
		private const string defaultSettings = @"<?xml version=""1.0"" encoding=""utf-8"" standalone=""yes""?>
<tr5018>
	<Options>
		<baudRate>9600</baudRate>
		<comPort>COM3</comPort>
		<rdTimeOut>50</rdTimeOut>
		<bCloseOnError>false</bCloseOnError>
		<bHexLogToFile>false</bHexLogToFile>
	</Options>
	<CardType Value=""mfp26Default"" Description=""MFP Solutions 26-bit Facility code"" NumDataBits=""25"" LeadingParity=""1"" TrailingParity=""0"" SendFAC=""true""
		FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""24"" CardSize=""26"" RdOnlyCardSize=""true"" InvertWeigand=""false"" FixedFAC_ID=""false""
		FAC_ID_Delim=""-"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	<CardType Value=""genericWeigand"" Description=""Generic Weigand Card"" NumDataBits=""0"" LeadingParity=""0"" TrailingParity=""0"" SendFAC=""false""
		FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""32"" CardSize=""0"" RdOnlyCardSize=""false"" InvertWeigand=""false"" FixedFAC_ID=""false""
		FAC_ID_Delim=""-"" FACDigits=""0"" IDDigits=""0"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	<CardType Value=""insidePass26"" Description=""InsidePass 26-bit Card"" NumDataBits=""26"" LeadingParity=""1"" TrailingParity=""0"" SendFAC=""false""
		FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""24"" CardSize=""26"" RdOnlyCardSize=""true"" InvertWeigand=""false"" FixedFAC_ID=""false""
		FAC_ID_Delim=""-"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""true"" />
	<CardType Value=""hidIklass"" Description=""HID Iclass Card"" NumDataBits=""0"" LeadingParity=""0"" TrailingParity=""0"" SendFAC=""false""
		FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""35"" CardSize=""0"" RdOnlyCardSize=""false"" InvertWeigand=""false"" FixedFAC_ID=""false""
		FAC_ID_Delim=""-"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""true"" />
	<CardType Value=""mifarePlus"" Description=""Mifare Plus Card"" NumDataBits=""88"" LeadingParity=""0"" TrailingParity=""0"" SendFAC=""false""
		FACHex=""false"" SendID=""false"" IdHex=""true"" IDBits=""0"" CardSize=""0"" RdOnlyCardSize=""false"" InvertWeigand=""false"" FixedFAC_ID=""false""
		FAC_ID_Delim=""-"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	<CardType Value=""mifareOneDesfire"" Description=""Mifare One, Desfire Cards"" NumDataBits=""0"" LeadingParity=""0"" TrailingParity=""0""
		SendFAC=""false"" FACHex=""false"" SendID=""false"" IdHex=""true"" IDBits=""0"" CardSize=""0"" RdOnlyCardSize=""false"" InvertWeigand=""false""
		FixedFAC_ID=""false"" FAC_ID_Delim=""-"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	<CardType Value=""cave26"" Description=""Cave 26 Format"" NumDataBits=""26"" LeadingParity=""1"" TrailingParity=""0"" SendFAC=""true"" FACHex=""false""
		SendID=""true"" IdHex=""false"" IDBits=""24"" CardSize=""26"" RdOnlyCardSize=""false"" InvertWeigand=""true"" FixedFAC_ID=""false"" FAC_ID_Delim=""-""
		BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	<CardType Value=""wgnd40XCV4KEverest"" Description=""40X CV4K Everest Format"" NumDataBits=""40"" LeadingParity=""0"" TrailingParity=""0""
		SendFAC=""false"" FACHex=""false"" SendID=""true"" IdHex=""true"" IDBits=""37"" CardSize=""40"" RdOnlyCardSize=""false"" InvertWeigand=""false""
		FixedFAC_ID=""false"" FAC_ID_Delim=""-"" BitMath_64=""true"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	<CardType Value=""wgnd26SenseProCdeFmt"" Description=""26-Bit SensePro Format"" NumDataBits=""26"" LeadingParity=""1"" TrailingParity=""0"" SendFAC=""true""
		FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""24"" CardSize=""26"" RdOnlyCardSize=""true"" InvertWeigand=""false"" FixedFAC_ID=""false""
		FAC_ID_Delim=""-"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	<CardType Value=""hidIclassSRK"" Description=""HID iCLASS SRK Format"" NumDataBits=""36"" LeadingParity=""1"" TrailingParity=""0"" SendFAC=""false""
		FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""32"" CardSize=""36"" RdOnlyCardSize=""true"" InvertWeigand=""false"" FixedFAC_ID=""false""
		FAC_ID_Delim=""-"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""true"" />
	<CardType Value=""wgnd32HIDCorporateVE2"" Description=""32-Bit HID Corporate VE2"" NumDataBits=""32"" LeadingParity=""1"" TrailingParity=""0""
		SendFAC=""false"" FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""32"" CardSize=""32"" RdOnlyCardSize=""true"" InvertWeigand=""false""
		FixedFAC_ID=""false"" FAC_ID_Delim=""-"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	<CardType Value=""hidIClassNzTR2Cdf"" Description=""Iclass NZTR2 CDF Format"" NumDataBits=""37"" LeadingParity=""0"" TrailingParity=""0"" SendFAC=""true""
		FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""35"" CardSize=""37"" RdOnlyCardSize=""false"" InvertWeigand=""false"" FixedFAC_ID=""true""
		FAC_ID_Delim=""-"" FACDigits=""3"" IDDigits=""5"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""true"" />
	<CardType Value=""hidIClassNuzco8TR2Cdf"" Description=""Iclass Nzuco 8-Digit TR2 CDF Format"" NumDataBits=""37"" LeadingParity=""0"" TrailingParity=""0""
		SendFAC=""true"" FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""35"" CardSize=""37"" RdOnlyCardSize=""false"" InvertWeigand=""false""
		FixedFAC_ID=""true"" FAC_ID_Delim=""-"" FACDigits=""3"" IDDigits=""8"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""true"" />
	<CardType Value=""hidIClassProx30WGNDH11301"" Description=""HID iClass Self-generated Proximity 30WGND H11301"" NumDataBits=""30"" LeadingParity=""1""
		TrailingParity=""0"" SendFAC=""true"" FACHex=""false"" SendID=""true"" IdHex=""false"" IDBits=""28"" CardSize=""30"" RdOnlyCardSize=""false"" InvertWeigand=""false""
		FixedFAC_ID=""true"" FAC_ID_Delim=""-"" FACDigits=""4"" IDDigits=""6"" BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
    <CardType Value=""mfp26BitCarrollTouch"" Description=""MFP 26-Bit Carroll Touch Format"" NumDataBits=""25"" LeadingParity=""1"" TrailingParity=""0"" SendFAC=""true"" FACHex=""false""
		SendID=""true"" IdHex=""false"" IDBits=""24"" CardSize=""26"" RdOnlyCardSize=""true"" InvertWeigand=""false"" FixedFAC_ID=""false"" FAC_ID_Delim=""-"" FACDigits=""0"" IDDigits=""0""
		BitMath_64=""false"" ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
   <CardType Value=""miFareOneOffAra"" Description=""Mifare One - Offset Aribic Format"" NumDataBits=""0"" LeadingParity=""0"" TrailingParity=""0"" SendFAC=""false"" FACHex=""false""
      SendID=""true"" IdHex=""false"" IDBits=""32"" CardSize=""0"" RdOnlyCardSize=""false"" InvertWeigand=""false"" FixedFAC_ID=""false"" FAC_ID_Delim=""-"" BitMath_64=""false""
      ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
   <CardType Value=""hidCorpHGW"" Description=""HID Corporate HGW OEM 1000 Format"" NumDataBits=""36"" LeadingParity=""1"" TrailingParity=""0"" SendFAC=""true"" FACHex=""false""
      SendID=""true"" IdHex=""false"" IDBits=""35"" CardSize=""36"" RdOnlyCardSize=""true"" InvertWeigand=""false"" FixedFAC_ID=""false"" FAC_ID_Delim=""-"" FACDigits=""0"" IDDigits=""0"" BitMath_64=""false""
      ReverseWeigandBytes=""false"" ReverseWeigandBits=""false"" />
	</tr5018>";

		/// <summary>
		/// Assigned once in the constructor and exposed as a read-only view of the list built
		/// there.
		/// </summary>
		public IReadOnlyCollection<DecodeCardParms> DefaultCardDecodeSettings { get; }

		/// <summary>
		/// Any exception from deserialization escapes this constructor, so resolving
		/// CardIdTranslator, which depends on this provider, fails with it.
		/// </summary>
		public DefaultCardDecodeSettingsProvider()
		{
			// Passing XmlRootAttribute("tr5018") overrides the root name of DataDecodeDefaults, so
			// the serializer accepts the tr5018 document element instead of expecting
			// DataDecodeDefaults.
			var serializer = new XmlSerializer(typeof(DataDecodeDefaults), new XmlRootAttribute("tr5018"));

			var cardTypes = new List<DecodeCardParms>();
			foreach (var cardType in ((DataDecodeDefaults)serializer.Deserialize(new SceReader(defaultSettings))).CardType)
			{
				DecodeCardParms parms = new DecodeCardParms();
				// Fields are copied one to one except the parity pair, whose names change:
				// LeadingParity becomes LeadParity and TrailingParity becomes TrailParity. The
				// deserialized type has no Description member, so descriptions are not carried
				// over.
				parms.Value = cardType.Value;
				parms.BitMath_64 = cardType.BitMath_64;
				parms.CardSize = cardType.CardSize;
				parms.FAC_ID_Delim = cardType.FAC_ID_Delim;
				parms.FACDigits = cardType.FACDigits;
				parms.FACHex = cardType.FACHex;
				parms.FixedFAC_ID = cardType.FixedFAC_ID;
				parms.IDBits = cardType.IDBits;
				parms.IDDigits = cardType.IDDigits;
				parms.IdHex = cardType.IdHex;
				parms.InvertWeigand = cardType.InvertWeigand;
				parms.LeadParity = cardType.LeadingParity;
				parms.NumDataBits = cardType.NumDataBits;
				parms.RdOnlyCardSize = cardType.RdOnlyCardSize;
				parms.ReverseWeigandBits = cardType.ReverseWeigandBits;
				parms.ReverseWeigandBytes = cardType.ReverseWeigandBytes;
				parms.SendFAC = cardType.SendFAC;
				parms.SendID = cardType.SendID;
				parms.TrailParity = cardType.TrailingParity;

				// Entries keep document order, which matters to CardIdTranslator: when two entries
				// share a Value, the later one is used.
				cardTypes.Add(parms);
			}

			DefaultCardDecodeSettings = cardTypes;
		}

	}
}

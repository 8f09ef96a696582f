/*
 * Holds the fixed catalogue of supported cards exposed through IMfp24SupportedCards. Two public
 * static arrays pair a command string with a display description by index. The instance lists
 * build SupportedCardData entries and a list of names from those indexes and hand them out through
 * the two properties.
 */
using System.Collections.Generic;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes
{
	public partial class Mfp24SupportedCards : IMfp24SupportedCards
	{
		/// <summary>
		/// Both properties return the backing lists themselves, so every call sees the same
		/// instances.
		/// </summary>
		public IEnumerable<SupportedCardData> SupportedCardsList => s_supportedCards;
		public IEnumerable<string> SupportedCardsNamesList => s_supportedCardsNames;

		/// <summary>
		/// Entry i here belongs with entry i of Nfc_Description_List; both arrays hold eight
		/// entries. The lists below rely on that pairing by index, so entries must be added or
		/// reordered in both arrays together.
		/// </summary>
		public static string[] Nfc_Cmd_List =
		{
     		"04002020200130FF"	//emv CL Card activate
			,"0401000000"	//emv CL Start Transaction Command
			,"040281028201820180803e8400508001308201072b0601040183761b0201063081f70601050281ae30819e8081933081900201013019060401558238140c1130343130335061796d65205475726b657930470601055c381e1408344356443530001440383038300000000008403<DELIMITER>001401140352900343080101100500105f29550100<DELIMITER>560202287c0022312e40636f6e737472756374696f6e2e656d562d73636865666677656c742e6465<DELIMITER>7c0022637e7f2c92692e6772656e6f746563682e636f6d293b56303c302e700eabc191c801b4ea4f2300ed6c71b4c5ba513e570e33303434303939373030313530303031 49303235323236374403130108"
			,"0404"	//emv CL Cancel Transaction Command
			,"04050975241255b4"			//emv EMV Card activate
			,"040002E000210530FF"	//Legic
			,"0100" //NFC 13.56 Mhz
			,"125m" //LF Prox Card
		}; 
		/// <summary>
		/// 'Legic Card Activate:' and 'NFC Card Activate:' share one line but are separate entries,
		/// at indexes 5 and 6.
		/// </summary>
		public static string[] Nfc_Description_List =
		{
			"EMV Contactless Card Activate:",
			"EMV Contactless Command Start Transaction:",
			"EMV Contactless Command Start Selection",
			"EMV Contactless Command Cancel Transaction:",
			"EMV Contact Card Activate:",
			"Legic Card Activate:","NFC Card Activate:",
			"125KHz LF Prox Card Activate:"
		}; 
	
		/// <summary>
		/// Sixteen entries: each index appears twice, once with MFD_OEM_Small_Enclosure_Accessories
		/// and once with MFD_OEM_Enclosure_Accessories as the fourth argument. The fifth argument
		/// repeats the fourth for the index 7 entries and is
		/// MFD_OEM_EMV_Contactless_Card_Accessories for all others. Static arrays are initialized
		/// before any instance exists, so these instance initializers can index them.
		/// </summary>
		private readonly List<SupportedCardData> s_supportedCards = new List<SupportedCardData>() {
			new SupportedCardData(Nfc_Description_List[7],CardRreaderDataTypes.Mfp26BitDecodeProx,Nfc_Cmd_List[7], ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories),
			new SupportedCardData(Nfc_Description_List[7],CardRreaderDataTypes.Mfp26BitDecodeProx,Nfc_Cmd_List[7], ProductIdsAccessories.MFD_OEM_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_Enclosure_Accessories),
			new SupportedCardData(Nfc_Description_List[0],CardRreaderDataTypes.Mfp26BitDecodeEmvCL, Nfc_Cmd_List[0], ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
			new SupportedCardData(Nfc_Description_List[0],CardRreaderDataTypes.Mfp26BitDecodeEmvCL, Nfc_Cmd_List[0], ProductIdsAccessories.MFD_OEM_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		   	new SupportedCardData(Nfc_Description_List[1],CardRreaderDataTypes.Mfp26BitDecodeData, Nfc_Cmd_List[1], ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[1],CardRreaderDataTypes.Mfp26BitDecodeData, Nfc_Cmd_List[1], ProductIdsAccessories.MFD_OEM_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[2],CardRreaderDataTypes.Mfp26BitDecodeData, Nfc_Cmd_List[2], ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[2],CardRreaderDataTypes.Mfp26BitDecodeData, Nfc_Cmd_List[2], ProductIdsAccessories.MFD_OEM_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[3],CardRreaderDataTypes.Mfp26BitDecodeEmvCL, Nfc_Cmd_List[3], ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[3],CardRreaderDataTypes.Mfp26BitDecodeEmvCL, Nfc_Cmd_List[3], ProductIdsAccessories.MFD_OEM_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[4],CardRreaderDataTypes.Mfp26BitDecodeEmvCtc, Nfc_Cmd_List[4], ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[4],CardRreaderDataTypes.Mfp26BitDecodeEmvCtc, Nfc_Cmd_List[4], ProductIdsAccessories.MFD_OEM_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[5],CardRreaderDataTypes.ReaderRawHex, Nfc_Cmd_List[5], ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[5],CardRreaderDataTypes.ReaderRawHex, Nfc_Cmd_List[5], ProductIdsAccessories.MFD_OEM_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[6],CardRreaderDataTypes.ReaderRawHex, Nfc_Cmd_List[6], ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories),
		    new SupportedCardData(Nfc_Description_List[6],CardRreaderDataTypes.ReaderRawHex, Nfc_Cmd_List[6], ProductIdsAccessories.MFD_OEM_Enclosure_Accessories, ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories)
		};

		/// <summary>
		/// Holds seven of the eight descriptions, in index order 7, 0, 1, 3, 4, 5, 6; index 2 is
		/// not listed here, though it has entries in s_supportedCards.
		/// </summary>
		private readonly List<string> s_supportedCardsNames  =  new List<string>(){
			Nfc_Description_List[7],
			Nfc_Description_List[0],
			Nfc_Description_List[1],
			Nfc_Description_List[3],
			Nfc_Description_List[4],
			Nfc_Description_List[5],
			Nfc_Description_List[6]
		};
	}
}

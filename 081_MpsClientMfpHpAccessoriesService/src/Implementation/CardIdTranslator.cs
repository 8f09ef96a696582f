/*
 * Turns a raw card read into a card id string. Reads from readers that the MFP24 detector
 * recognizes are decoded; other readers' data is returned unchanged. For a decoded read, the
 * reader helper extracts a card type, hex data and a bit count, and the settings entry whose Value
 * matches the card type is chosen. DecodeData then turns the bits into an optional facility code
 * and delimiter followed by an id. Decode failures reach the caller as CardReaderException.
 */
using System.Text;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	public class CardIdTranslator : ICardIdTranslator
	{
		private readonly IDefaultCardDecodeSettingsProvider _defaultCardDecodeSettingsProvider;
		private readonly IMfp24ReaderDetector _mfp24ReaderDetector;

		public CardIdTranslator(IDefaultCardDecodeSettingsProvider defaultCardDecodeSettingsProvider, IMfp24ReaderDetector mfp24ReaderDetector)
		{
			_defaultCardDecodeSettingsProvider = defaultCardDecodeSettingsProvider;
			_mfp24ReaderDetector = mfp24ReaderDetector;
		}

		public string GetCardId(System.Guid assetId, System.Guid customerId, int vendorId, int productId, string rawCard)
		{
			if (_mfp24ReaderDetector.IsMfp24Reader(vendorId, productId))
			{
				return DecodeRawCardData(assetId, customerId, rawCard);
			}

			return rawCard;
		}
		
		private string DecodeRawCardData(System.Guid assetId, System.Guid customerId, string rawCardData) 
		{ 
			DecodeCardParms decodeParms = null;
			CCR_Reader reader = new CCR_Reader();
			reader.DecodeReadData(rawCardData);

			// The loop has no break, so when several settings share a Value the last one wins; if
			// none match, the method throws.
			foreach (DecodeCardParms item in _defaultCardDecodeSettingsProvider.DefaultCardDecodeSettings)
	   		{
     			if (item.Value == reader.readCardType)
     				decodeParms = item;
	  		}

			if (decodeParms == null)
			{
				throw new CardReaderException("No decode settings match the card type. Check settings");
			}

			return DecodeData(reader.readDataASCII, reader.numBitsRead, decodeParms);
		}
		private string DecodeData(string asciiData, int numCardbits, DecodeCardParms decodeParms)
		{
			CCRDataConverter dc = new CCRDataConverter();
			StringBuilder sbASCII = new StringBuilder(); 
			string bytes;
			string RawRFIDData;
			string FACBin;
			string IDBin;
			string IDCode;

			//pass data through converter to reorder bits to MSBFirst
			string reorderedASCIIData = dc.reorderBitsOfByte(asciiData);
			// From here on, sbASCII is handled as a string of '0' and '1' characters, with the
			// first character at index 0.
			sbASCII.Append(dc.HexToBin(reorderedASCIIData));

			// Trim reorderedASCIIData if deciated card bits is less than reorderedASCIIData
			if (sbASCII.Length > numCardbits) 
			{
		  		// Walks back from the end, dropping '0' characters until the length reaches
		  		// numCardbits; a '1' stops the walk early and leaves the string longer. Example:
		  		// 32 bits ending in six zeros, with numCardbits 26, leave 26.
		  		for (int i = sbASCII.ToString().Length; i > 0; i--  )
		 		{
		   			if (!(sbASCII.ToString().Substring(i-1, 1) == "0"))
		   			break; 
		   			sbASCII.Remove(i-1, 1);
		   			if (sbASCII.Length == numCardbits) 
		       		break; 
		  		}
			}

			// With RdOnlyCardSize set, the trimmed length must equal CardSize exactly.
			if (decodeParms.RdOnlyCardSize && decodeParms.CardSize != sbASCII.Length)
			{
				throw new CardReaderException("Read Only Card Size Enforced: CardSize not match bit length of data");
			}
			// Added for Leading and Trailing Parity
			if (decodeParms.TrailParity > 0 )
			{
		  		if (decodeParms.TrailParity <= sbASCII.Length) 
		  		{ 
		 			// TrailParity characters are removed from the start of the string.
		 			sbASCII.Remove(0,decodeParms.TrailParity);
		  		} 
		  		else 
		  		{ 
		 			throw new CardReaderException("Trailing Parity Longer than card data length. Check settings") ;
		  		}
			}
			if (decodeParms.LeadParity > 0 ) 
			{
		  		if (decodeParms.LeadParity <= sbASCII.Length ) 
		  		{
		 			// Removes the last LeadParity characters. With 26 bits
		 			// and LeadParity 1, index 25 goes and 25 bits remain.
		 			sbASCII.Remove((sbASCII.Length - decodeParms.LeadParity), decodeParms.LeadParity);
		  		} 
		  		else 
		  		{ 
		 			throw new CardReaderException("Leading Parity Longer than card data length. Check settings");
		  		}  
			}

			// Data should be in correct order at this point, do any manipulation desired
			if (decodeParms.InvertWeigand)
			{
		  		dc.invertBits(ref sbASCII);
			}
			// This check runs before either reversal is applied, so the two options exclude each
			// other.
			if (decodeParms.ReverseWeigandBits && decodeParms.ReverseWeigandBytes)
			{
		  		throw new CardReaderException("Cannot Set Both Reverse Wiegand Bits and Reverse Weigand Bytes at same time!");
			}
			if (decodeParms.ReverseWeigandBytes) 
			{
		  		StringBuilder sb = new StringBuilder();
		  		sb.Append(dc.swapByteOrder(sbASCII.ToString()));
		  		sbASCII = null; 
		  		sbASCII = sb; 
			} 
			else if (decodeParms.ReverseWeigandBits) 
			{
		  		StringBuilder sb = new StringBuilder();
		  		sb.Append(dc.swapBinaryOrder(sbASCII.ToString()));
		  		sbASCII = sb;
			}

			if (decodeParms.SendID) 
			{
		  		// The first IDBits characters go to RawRFIDData and the rest go to IDBin, which
		  		// the SendFAC branch converts. Example: 25 characters with IDBits 24 split into 24
		  		// and 1.
		  		if (decodeParms.IDBits <= sbASCII.ToString().Length ) 
		  		{
		 			RawRFIDData = sbASCII.ToString().Substring(0, decodeParms.IDBits);
		 			IDBin = sbASCII.ToString().Substring(decodeParms.IDBits, sbASCII.Length - decodeParms.IDBits);
		  		} 
		  		else 
		  		{
		 			throw new CardReaderException("IDBits Longer than card data length. Check settings");
		  		}
			} 
			else 
			{
		  		RawRFIDData = sbASCII.ToString();
		  		IDBin = "";
			}
			StringBuilder RawAsciiData = new StringBuilder();

			// The FAC part and its delimiter are written only when both SendFAC and SendID are
			// set. FACHex takes precedence over BitMath_64, and BinToDec32 is the fallback.
			if (decodeParms.SendFAC && decodeParms.SendID ) 
			{
		  		if (decodeParms.FACHex)  
		  		{ 
		 			FACBin = dc.BinToHexHuman(IDBin); 
		  		} 
		  		else if (decodeParms.BitMath_64)
		  		{ 
		 			FACBin = dc.BinToDecExtended(IDBin); 
		  		}
		  		else
		  		{ 
		 			FACBin = dc.BinToDec32(IDBin); 
		  		}
       		
		  		// FixedFAC_ID keeps the last FACDigits characters when the value is longer and
		  		// left-pads with '0' when it is shorter: with 3 digits, '5' becomes '005' and
		  		// '12345' becomes '345'. A digit count of 0 leaves the field empty.
		  		if (decodeParms.FixedFAC_ID) 
		  		{
		 			if (decodeParms.FACDigits < FACBin.Length) 
		 			{
		   					RawAsciiData.Append(FACBin.Substring(FACBin.Length - decodeParms.FACDigits));
		 			} 
		 			else if (decodeParms.FACDigits > FACBin.Length)
		 			{
		   					for (int i = 1; i <= decodeParms.FACDigits - FACBin.Length; i++)
		   					{
		    					RawAsciiData.Append("0");
		   					}
		   					RawAsciiData.Append(FACBin);
		 			} 
		 			else 
		 			{
		   					RawAsciiData.Append(FACBin);   
		 			}
		  		}
		  		else 
		  		{ 
		 		  	RawAsciiData.Append(FACBin);  
		  		}
          		 RawAsciiData.Append(decodeParms.FAC_ID_Delim); 
			} 
		 	 // The id conversion uses the same precedence: IdHex, then BitMath_64, then
		 	 // BinToDec32.
		 	 if (decodeParms.IdHex) 
		 	 { 
		 	 	IDCode = dc.BinToHexHuman(RawRFIDData); 
		 	 } 
		 	 else if (decodeParms.BitMath_64) 
		 	 { 
		  		IDCode = dc.BinToDecExtended(RawRFIDData); 
			 } 
		 	 else 
		 	 { 
		  		IDCode = dc.BinToDec32(RawRFIDData); 
		 	 }      		  

			 // The id is fitted to IDDigits by the same rule. With FAC '12', delimiter '-' and 5
			 // id digits, id '345' gives '12-00345'.
			 if (decodeParms.FixedFAC_ID)
			 {
		 		if (decodeParms.IDDigits < IDCode.Length) 
		 		{
		  				RawAsciiData.Append(IDCode.Substring(IDCode.Length - decodeParms.IDDigits));
		 		} 
		 		else if (decodeParms.IDDigits > IDCode.Length) 
		 		{
		  				for (int i = 1; i <= decodeParms.IDDigits - IDCode.Length; i++) 
		  				{
		   					RawAsciiData.Append("0");
		  				}
		  				RawAsciiData.Append(IDCode);
		 		} 
		 		else 
		 		{
		  				RawAsciiData.Append(IDCode); 
		 		}
			}
			else 
			{ 
		 		RawAsciiData.Append(IDCode); 
			}
			return RawAsciiData.ToString(); 
		}
	}
}

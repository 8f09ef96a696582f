[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class CommonCardReaderCardTypes
{

	private CommonCardReaderCardTypesCardType[] cardTypeField;

	[System.Xml.Serialization.XmlElementAttribute("CardType")]
	public CommonCardReaderCardTypesCardType[] CardType
	{
		get
		{
			return this.cardTypeField;
		}
		set
		{
			this.cardTypeField = value;
		}
	}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class CommonCardReaderCardTypesCardType
{

	private string valueField;

	private string descriptionField;

	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string Value
	{
		get
		{
			return this.valueField;
		}
		set
		{
			this.valueField = value;
		}
	}

	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string Description
	{
		get
		{
			return this.descriptionField;
		}
		set
		{
			this.descriptionField = value;
		}
	}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class DataDecodeDefaults
{

	private DataDecodeDefaultsCardType[] cardTypeField;

	[System.Xml.Serialization.XmlElementAttribute("CardType")]
	public DataDecodeDefaultsCardType[] CardType
	{
		get
		{
			return this.cardTypeField;
		}
		set
		{
			this.cardTypeField = value;
		}
	}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class DataDecodeDefaultsCardType
{

	private string valueField;

	private byte numDataBitsField;

	private byte leadingParityField;

	private byte trailingParityField;

	private bool sendFACField;

	private bool fACHexField;

	private bool sendIDField;

	private bool idHexField;

	private byte iDBitsField;

	private bool fixedFAC_IDField;

	private byte fACDigitsField;

	private byte iDDigitsField;

	private byte cardSizeField;

	private bool rdOnlyCardSizeField;

	private bool invertWeigandField;

	private string fAC_ID_DelimField;

	private bool bitMath_64Field;

	private bool reverseWeigandBytesField;

	private bool reverseWeigandBitsField;

	public string Value
	{
		get
		{
			return this.valueField;
		}
		set
		{
			this.valueField = value;
		}
	}

	public byte NumDataBits
	{
		get
		{
			return this.numDataBitsField;
		}
		set
		{
			this.numDataBitsField = value;
		}
	}

	public byte LeadingParity
	{
		get
		{
			return this.leadingParityField;
		}
		set
		{
			this.leadingParityField = value;
		}
	}

	public byte TrailingParity
	{
		get
		{
			return this.trailingParityField;
		}
		set
		{
			this.trailingParityField = value;
		}
	}

	public bool SendFAC
	{
		get
		{
			return this.sendFACField;
		}
		set
		{
			this.sendFACField = value;
		}
	}

	public bool FACHex
	{
		get
		{
			return this.fACHexField;
		}
		set
		{
			this.fACHexField = value;
		}
	}

	public bool SendID
	{
		get
		{
			return this.sendIDField;
		}
		set
		{
			this.sendIDField = value;
		}
	}

	public bool IdHex
	{
		get
		{
			return this.idHexField;
		}
		set
		{
			this.idHexField = value;
		}
	}

	public byte IDBits
	{
		get
		{
			return this.iDBitsField;
		}
		set
		{
			this.iDBitsField = value;
		}
	}

	public bool FixedFAC_ID
	{
		get
		{
			return this.fixedFAC_IDField;
		}
		set
		{
			this.fixedFAC_IDField = value;
		}
	}

	public byte FACDigits
	{
		get
		{
			return this.fACDigitsField;
		}
		set
		{
			this.fACDigitsField = value;
		}
	}

	public byte IDDigits
	{
		get
		{
			return this.iDDigitsField;
		}
		set
		{
			this.iDDigitsField = value;
		}
	}

	public byte CardSize
	{
		get
		{
			return this.cardSizeField;
		}
		set
		{
			this.cardSizeField = value;
		}
	}

	public bool RdOnlyCardSize
	{
		get
		{
			return this.rdOnlyCardSizeField;
		}
		set
		{
			this.rdOnlyCardSizeField = value;
		}
	}

	public bool InvertWeigand
	{
		get
		{
			return this.invertWeigandField;
		}
		set
		{
			this.invertWeigandField = value;
		}
	}

	public string FAC_ID_Delim
	{
		get
		{
			return this.fAC_ID_DelimField;
		}
		set
		{
			this.fAC_ID_DelimField = value;
		}
	}

	public bool BitMath_64
	{
		get
		{
			return this.bitMath_64Field;
		}
		set
		{
			this.bitMath_64Field = value;
		}
	}

	public bool ReverseWeigandBytes
	{
		get
		{
			return this.reverseWeigandBytesField;
		}
		set
		{
			this.reverseWeigandBytesField = value;
		}
	}

	public bool ReverseWeigandBits
	{
		get
		{
			return this.reverseWeigandBitsField;
		}
		set
		{
			this.reverseWeigandBitsField = value;
		}
	}
}

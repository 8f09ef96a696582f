using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Solvimex.Sdk.ScanService
{
	/// <remarks />
	[System.Serializable]
	[GeneratedCode("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.microsoft.com/windows/2006/08/wdp/scan")]
	public partial class CreateScanJobRequestType : INotifyPropertyChanged
	{
		private String255ExtType scanIdentifierField;

		private String255ExtType destinationTokenField;

		private ScanTicketType scanTicketField;

		/// <remarks />
		[XmlElement(Order = 0)]
		public String255ExtType ScanIdentifier
		{
			get
			{
				return scanIdentifierField;
			}
			set
			{
				scanIdentifierField = value;
				RaisePropertyChanged("ScanIdentifier");
			}
		}

		/// <remarks />
		[XmlElement(Order = 1)]
		public String255ExtType DestinationToken
		{
			get
			{
				return destinationTokenField;
			}
			set
			{
				destinationTokenField = value;
				RaisePropertyChanged("DestinationToken");
			}
		}

		/// <remarks />
		[XmlElement(Order = 2)]
		public ScanTicketType ScanTicket
		{
			get
			{
				return scanTicketField;
			}
			set
			{
				scanTicketField = value;
				RaisePropertyChanged("ScanTicket");
			}
		}

		/// <remarks/>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <remarks/>
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <remarks />
	[System.Serializable]
	[GeneratedCode("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.microsoft.com/windows/2006/08/wdp/scan")]
	public partial class String255ExtType : INotifyPropertyChanged
	{
		private System.Xml.XmlAttribute[] anyAttrField;

		private string valueField;

		/// <remarks />
		[XmlAnyAttribute()]
		public System.Xml.XmlAttribute[] AnyAttr
		{
			get
			{
				return anyAttrField;
			}
			set
			{
				anyAttrField = value;
				RaisePropertyChanged("AnyAttr");
			}
		}

		/// <remarks />
		[XmlText()]
		public string Value
		{
			get
			{
				return valueField;
			}
			set
			{
				valueField = value;
				RaisePropertyChanged("Value");
			}
		}

		/// <remarks/>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <remarks/>
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

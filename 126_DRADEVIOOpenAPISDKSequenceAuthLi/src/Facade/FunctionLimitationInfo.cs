using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
#region using
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionLimitationNS;
using System.Runtime;
#endregion
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Function-limited information management class
    /// </summary>
    public class FunctionLimitationInfo
    {

        #region Private member
        /// <summary>
        /// Print allowed or not
        /// </summary>
        private bool m_AllowPrint;

        /// <summary>
        /// Print / Send allowed or not
        /// </summary>
        private bool m_AllowPrintSend;

		/// <summary>
		/// Scan allowed or not
		/// </summary>
		private bool m_AllowScan;

        /// <summary>
        /// Whether copy is allowed
        /// </summary>
        private bool m_AllowCopy;

        /// <summary>
        /// Whether faxing is allowed
        /// </summary>
        private bool m_AllowFax;

        /// <summary>
        /// Box operation allowed or not
        /// </summary>
        private bool m_AllowBox;

		/// <summary>
		/// Whether scanning to a USB media is allowed
		/// </summary>
		private bool m_AllowScanToUsb;

		/// <summary>
		/// Whether manual address input is allowed
		/// </summary>
		private bool m_AllowAddressManualInput;

		/// <summary>
		/// Whether or not web browser is allowed
		/// </summary>
		private bool m_AllowWebBrowser;

		/// <summary>
		/// Whether a mobile connection is permissible
		/// </summary>
		private bool m_AllowMobileReception;

		/// <summary>
		/// Whether to allow reading of USB media
		/// </summary>
		private bool m_AllowUsbMemoryReading;

		/// <summary>
		/// Color print allowance or not
		/// </summary>
		private bool m_AllowColorPrint;

		/// <summary>
		/// Black and white print allowed or not
		/// </summary>
		private bool m_AllowMonochromePrint;

		/// <summary>
		/// Color send allowance or not
		/// </summary>
		private bool m_AllowColorSend;

		/// <summary>
		/// Reference level
		/// </summary>
		private int m_ReferenceLevel;

		/// <summary>
		/// Address Operation Restriction Information
		/// </summary>
		private AddressManualInputLimitationInfo m_AddressManualInput;

		/// <summary>
		/// Color Operation Restriction Information
		/// </summary>
		private ColorLimitationInfo m_ColorLimitation;

		/// <summary>
		/// Permission of file upload
		/// </summary>
		private bool m_AllowFileUpload;

		/// <summary>
		/// Download allowance
		/// </summary>
		private bool m_AllowFileDownload;

		/// <summary>
		/// Privilege information management class
		/// </summary>
		private PrivilegeSettingInfo m_PrivilegeSetting;
        #endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <remarks/>
        public FunctionLimitationInfo()
        {
            // Most functions default to allowed. AllowAddressManualInput and AllowColorSend are
            // not set here, so they keep the bool default of false.
            this.m_AllowBox = true;
            this.m_AllowColorPrint = true;
            this.m_AllowCopy = true;
            this.m_AllowFax = true;
            this.m_AllowMonochromePrint = true;
            this.m_AllowPrint = true;
            this.m_AllowPrintSend = true;
            this.m_AllowScan = true;
            this.m_AllowScanToUsb = true;
            // The reference level defaults to 1. Parse replaces it only when the message carries a
            // ReferenceLevel element.
            this.m_ReferenceLevel = 1;
			this.m_AllowWebBrowser = true;
			this.m_AllowMobileReception=true;
			this.m_AllowUsbMemoryReading=true;
			this.m_AllowFileUpload=true;
			this.m_AllowFileDownload=true;

			// Sub-objects are created up front so that ToFunctionLimitation and Parse can
			// dereference them. ColorLimitation and PrivilegeSetting have public setters, and
			// assigning null to either makes both methods throw.
			m_AddressManualInput = new AddressManualInputLimitationInfo();
			m_ColorLimitation = new ColorLimitationInfo();
			m_PrivilegeSetting = new PrivilegeSettingInfo();
		}

        /// <summary>
        /// Print allowed or not
        /// </summary>
        public  bool AllowPrint
        {
            get { return this.m_AllowPrint; }
            set { this.m_AllowPrint = value; }
        }

        /// <summary>
        /// Print / Send allowed or not
        /// </summary>
        public  bool AllowPrintSend
        {
            get { return this.m_AllowPrintSend; }
            set { this.m_AllowPrintSend = value; }
        }

		/// <summary>
		/// Scan allowed or not
		/// </summary>
		public  bool AllowScan
		{
			get { return this.m_AllowScan; }
			set { this.m_AllowScan = value; }
		}

        /// <summary>
        /// Whether copy is allowed
        /// </summary>
        public  bool AllowCopy {
            get { return this.m_AllowCopy; }
            set { this.m_AllowCopy = value; }
        }

        /// <summary>
        /// Whether faxing is allowed
        /// </summary>
        public  bool AllowFax {
            get { return this.m_AllowFax; }
            set { this.m_AllowFax = value; }
        }

        /// <summary>
        /// Box operation allowed or not
        /// </summary>
        public  bool AllowBox
        {
            get { return this.m_AllowBox; }
            set { this.m_AllowBox = value; }
        }

		/// <summary>
		/// Whether scanning to a USB media is allowed
		/// </summary>
		public  bool AllowScanToUsb
		{
			get { return this.m_AllowScanToUsb; }
			set { this.m_AllowScanToUsb = value; }
		}

		/// <summary>
		/// Whether manual address input is allowed
		/// </summary>
		public  bool AllowAddressManualInput
		{
			get { return this.m_AllowAddressManualInput; }
			set { this.m_AllowAddressManualInput = value; }
		}

		/// <summary>
		/// Whether or not web browser is allowed
		/// </summary>
		public bool AllowWebBrowser
		{
			get { return this.m_AllowWebBrowser; }
			set { this.m_AllowWebBrowser = value; }
		}

		/// <summary>
		/// Whether a mobile connection is permissible
		/// </summary>
		public bool AllowMobileReception
		{
			get { return this.m_AllowMobileReception; }
			set { this.m_AllowMobileReception = value; }
		}

		/// <summary>
		/// Whether to allow reading of USB media
		/// </summary>
		public bool AllowUsbMemoryReading
		{
			get { return this.m_AllowUsbMemoryReading; }
			set { this.m_AllowUsbMemoryReading = value; }
		}

		/// <summary>
		/// Color print allowance or not
		/// </summary>
		public bool AllowColorPrint
		{
			get { return this.m_AllowColorPrint; }
			set { this.m_AllowColorPrint = value; }
		}

		/// <summary>
		/// Black and white print allowed or not
		/// </summary>
		public bool  AllowMonochromePrint
		{
			get { return this.m_AllowMonochromePrint; }
			set { this.m_AllowMonochromePrint = value; }
		}

		/// <summary>
		/// Color send allowance or not
		/// </summary>
		public bool AllowColorSend
		{
			get { return this.m_AllowColorSend; }
			set { this.m_AllowColorSend = value; }
		}

		/// <summary>
		/// Reference level
		/// </summary>
		public  int ReferenceLevel
		{
			get { return this.m_ReferenceLevel; }
			set { this.m_ReferenceLevel = value; }
		}

		/// <summary>
		/// Address Operation Restriction Information
		/// </summary>
		public AddressManualInputLimitationInfo AddressManualInput
		{
			get { return m_AddressManualInput; }
		}

		/// <summary>
		/// Color Operation Restriction Information
		/// </summary>
		public ColorLimitationInfo ColorLimitation
		{	
			get { return this.m_ColorLimitation; }
			set { this.m_ColorLimitation = value; }
		}

		/// <summary>
		/// Permission of file upload
		/// </summary>
		public bool AllowFileUpload
		{
			get { return this.m_AllowFileUpload; }
			set { this.m_AllowFileUpload = value; }
		}

		/// <summary>
		/// Download allowance
		/// </summary>
		public bool AllowFileDownload
		{
			get { return this.m_AllowFileDownload; }
			set { this.m_AllowFileDownload = value; }
		}

		/// <summary>
		/// Privilege information management class
		/// </summary>
		public  PrivilegeSettingInfo PrivilegeSetting
		{
			get { return this.m_PrivilegeSetting; }
			set { this.m_PrivilegeSetting = value; }
		}

        #region Convert to/from Message Parameter Class
        /// <summary>
        /// Create a FunctionLimitation class from the function-restricted information held.
        /// (For internal use in the SDK, not available to SDK users.)
        /// </summary>
        /// <returns>FunctionLimitation class</returns>
        public virtual FunctionLimitation ToFunctionLimitation()
        {
            FunctionLimitation source = new FunctionLimitation();

            source = new FunctionLimitation();
            source.Box = OAPConvert.OFFON(this.m_AllowBox);
            source.Copy = OAPConvert.OFFON(this.m_AllowCopy);
            source.Fax = OAPConvert.OFFON(this.m_AllowFax);
            source.Print = OAPConvert.OFFON(this.m_AllowPrint);
            source.PrintSend = OAPConvert.OFFON(this.m_AllowPrintSend);
            source.Scan = OAPConvert.OFFON(this.m_AllowScan);
            source.ScanToUsb = OAPConvert.OFFON(this.m_AllowScanToUsb);
            source.OutputLimitation = new OutputLimitation();
            source.OutputLimitation.ColorPrint = OAPConvert.OFFON(this.m_AllowColorPrint);
            source.OutputLimitation.MonochromePrint = OAPConvert.OFFON(this.m_AllowMonochromePrint);
            source.OutputLimitation.ColorSend = OAPConvert.OFFON(this.m_AllowColorSend);
            source.OutputLimitation.ColorPrintDetail = new ColorPrintDetail();
            // Print, print/send and copy details go under ColorPrintDetail, while scan and fax go
            // under ColorSendDetail. The message groups them that way even though
            // ColorLimitationInfo holds them flat.
            source.OutputLimitation.ColorPrintDetail.PrintDetail = OAPConvert.OFFON(
                this.m_ColorLimitation.AllowPrint);
			source.OutputLimitation.ColorPrintDetail.PrintSendDetail = OAPConvert.OFFON(
				this.m_ColorLimitation.AllowPrintSend);
			source.OutputLimitation.ColorPrintDetail.CopyDetail = OAPConvert.OFFON(
                this.m_ColorLimitation.AllowCopy);
            source.OutputLimitation.ColorSendDetail = new ColorSendDetail();
            source.OutputLimitation.ColorSendDetail.ScanDetail = OAPConvert.OFFON(
				this.m_ColorLimitation.AllowScan);
			source.OutputLimitation.ColorSendDetail.FaxDetail = OAPConvert.OFFON(
                this.m_ColorLimitation.AllowFax);
            source.ReferenceLevel = new ReferenceLevel();
            // Written with int.ToString. Parse reads it back with int.Parse, which throws on an
            // empty or non-numeric Level.
            source.ReferenceLevel.Level = this.m_ReferenceLevel.ToString();
			source.WebBrowser = OAPConvert.OFFON(this.m_AllowWebBrowser);
			source.FileUpload = OAPConvert.OFFON(this.m_AllowFileUpload);
			source.FileDownload = OAPConvert.OFFON(this.m_AllowFileDownload);
			source.MobileReception = OAPConvert.OFFON(this.m_AllowMobileReception);
			source.UsbMemoryReading = OAPConvert.OFFON(this.m_AllowUsbMemoryReading);

			// Address input has three states in one message field: the off/on value, or "3" for
			// fax-only. "3" is sent only when input is allowed and FaxOnly is set. FaxOnly on its
			// own is ignored.
			source.AddressManualInput = OAPConvert.OFFON(this.m_AllowAddressManualInput);
			if (m_AllowAddressManualInput && m_AddressManualInput.FaxOnly)
			{
				source.AddressManualInput = "3";
			}
			source.PrivilegeSetting = new PrivilegeSetting();
			source.PrivilegeSetting.Admin = OAPConvert.OFFON(m_PrivilegeSetting.AdminPrivilege);
			source.PrivilegeSetting.BoxAdmin = OAPConvert.OFFON(m_PrivilegeSetting.BoxAdminPrivilege);

			return source;
        }
        #endregion

        #region Convert to/from Message Parameter Class
        /// <summary>
        /// Function-restricted information is acquired from the received FunctionLimitation class.
        /// (For internal use in the SDK, not available to SDK users.)
        /// </summary>
        /// <param name="source">FunctionLimitation class</param>
        public  virtual void Parse(FunctionLimitation source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Top-level flags are always overwritten from the message, using whatever
            // OAPConvert.OFFON yields for a missing field.
            this.m_AllowBox = OAPConvert.OFFON(source.Box);
            this.m_AllowCopy = OAPConvert.OFFON(source.Copy);
            this.m_AllowFax = OAPConvert.OFFON(source.Fax);
            this.m_AllowPrint = OAPConvert.OFFON(source.Print);
            this.m_AllowPrintSend = OAPConvert.OFFON(source.PrintSend);
            this.m_AllowScan = OAPConvert.OFFON(source.Scan);
            this.m_AllowScanToUsb = OAPConvert.OFFON(source.ScanToUsb);
			this.m_AllowWebBrowser = OAPConvert.OFFON(source.WebBrowser);
			this.m_AllowFileUpload = OAPConvert.OFFON(source.FileUpload);
			this.m_AllowFileDownload = OAPConvert.OFFON(source.FileDownload);
			this.m_AllowMobileReception=OAPConvert.OFFON(source.MobileReception);
			this.m_AllowUsbMemoryReading=OAPConvert.OFFON(source.UsbMemoryReading);
            // When OutputLimitation or either detail block is absent, the matching flags keep
            // their previous values, not the defaults.
            if (source.OutputLimitation != null)
            {
                this.m_AllowColorPrint = OAPConvert.OFFON(source.OutputLimitation.ColorPrint);
                this.m_AllowMonochromePrint = OAPConvert.OFFON(source.OutputLimitation.MonochromePrint);
                this.m_AllowColorSend = OAPConvert.OFFON(source.OutputLimitation.ColorSend);
                if (source.OutputLimitation.ColorPrintDetail != null)
                {
                    this.m_ColorLimitation.AllowPrint = OAPConvert.OFFON(
                        source.OutputLimitation.ColorPrintDetail.PrintDetail);
					this.m_ColorLimitation.AllowPrintSend = OAPConvert.OFFON(
						source.OutputLimitation.ColorPrintDetail.PrintSendDetail);
					this.m_ColorLimitation.AllowCopy = OAPConvert.OFFON(
                        source.OutputLimitation.ColorPrintDetail.CopyDetail);
                }
                if (source.OutputLimitation.ColorSendDetail != null)
                {
                    this.m_ColorLimitation.AllowScan = OAPConvert.OFFON(
						source.OutputLimitation.ColorSendDetail.ScanDetail);
					this.m_ColorLimitation.AllowFax = OAPConvert.OFFON(
                        source.OutputLimitation.ColorSendDetail.FaxDetail);
                }
            }
                this.m_AllowAddressManualInput=OAPConvert.OFFON(source.AddressManualInput);
				// "3" means fax-only and forces input to be allowed. FaxOnly is only ever set here
				// and never cleared by Parse, so an object reused across messages keeps fax-only
				// once it has been seen.
				if ( source.AddressManualInput == "3")
				{
					this.m_AllowAddressManualInput = true;
					this.m_AddressManualInput.FaxOnly = true;
				}
                if(source.ReferenceLevel != null){
                    this.m_ReferenceLevel = int.Parse(source.ReferenceLevel.Level);
                }

			if (source.PrivilegeSetting != null)
			{
				// Each privilege is updated only when its own field is present, so a partial
				// PrivilegeSetting leaves the other privilege unchanged.
				if (source.PrivilegeSetting.Admin != null)
				{
					m_PrivilegeSetting.AdminPrivilege = OAPConvert.OFFON(source.PrivilegeSetting.Admin);
				}
			if (source.PrivilegeSetting.BoxAdmin != null)
			{
				m_PrivilegeSetting.BoxAdminPrivilege = OAPConvert.OFFON(source.PrivilegeSetting.BoxAdmin);
			}
			}

        }
        #endregion
    }
}

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Color operation restriction information management class
    /// </summary>
    public class ColorLimitationInfo
    {
		/// <summary>
		/// Color print
		/// </summary>
		private bool m_AllowPrint;

		/// <summary>
		/// Color Print / Send
		/// </summary>
		private bool m_AllowPrintSend;

		/// <summary>
		/// Color copy
		/// </summary>
		private bool m_AllowCopy;

		/// <summary>
		/// Color scan
		/// </summary>
		private bool m_AllowScan;

		/// <summary>
		/// Color fax
		/// </summary>
		private bool m_AllowFax;

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <remarks/>
		public ColorLimitationInfo()
        {
			// All colour details default to denied, unlike FunctionLimitationInfo whose own flags
			// default to allowed.
			this.m_AllowPrint = false;
			this.m_AllowPrintSend = false;
			this.m_AllowCopy = false;
			this.m_AllowScan = false;
			this.m_AllowFax = false;

        }

		#region Properties

		/// <summary>
		/// Color print
		/// </summary>
		public  bool AllowPrint
		{
			get { return this.m_AllowPrint; }
			set { this.m_AllowPrint = value; }
		}

		/// <summary>
		/// Color Print / Send
		/// </summary>
		public  bool AllowPrintSend
		{
			get { return this.m_AllowPrintSend; }
			set { this.m_AllowPrintSend = value; }
		}

		/// <summary>
		/// Color copy
		/// </summary>
		public  bool AllowCopy
		{
			get { return this.m_AllowCopy; }
			set { this.m_AllowCopy = value; }
		}

		/// <summary>
		/// Color scan
		/// </summary>
		public  bool AllowScan
		{
			get { return this.m_AllowScan; }
			set { this.m_AllowScan = value; }
		}

		/// <summary>
		/// Color fax
		/// </summary>
		public  bool AllowFax
		{
			get { return this.m_AllowFax; }
			set { this.m_AllowFax = value; }
		}
		#endregion
	}
}

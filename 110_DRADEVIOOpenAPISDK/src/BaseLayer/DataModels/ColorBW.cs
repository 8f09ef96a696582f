using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
	/// <summary>
	/// It represents color/monochrome support information.
	/// </summary>
	internal class ColorBW
	{
		/// <summary>
		/// Scanner support information
		/// </summary>
		private bool ScannerFlag = false;

		/// <summary>
		/// Printer support information
		/// </summary>
		private bool PrinterFlag = false;

		/// <summary>
        /// The Constructor.
		/// </summary>
		public ColorBW()
		{
		}

		/// <summary>
		/// It performs necessary operations to release a instance
		/// which is disposed by the Dispose method.
		/// </summary>
		public virtual void Dispose()
		{
		}

        /// <summary>
        /// The accessor method for Printer Support
        /// </summary>
		public bool Printer
		{
			get
			{
				// Both flags start false until set, and there is no other state.
				return PrinterFlag;
			}
			set
			{
				PrinterFlag = value;
			}
		}

        /// <summary>
        /// The accessor method for Scanner Support
        /// </summary>
		public bool Scanner
		{
			get
			{
				return ScannerFlag;
			}
			set
			{
				ScannerFlag = value;
			}
		}
	}
}

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Management class for address operation restriction information
    /// </summary>
    public class AddressManualInputLimitationInfo
    {
		/// <summary>
		/// FAX only settings.(false:OFF,true:ON)
		/// </summary>
		private bool m_FaxOnly;

		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <remarks/>
		public AddressManualInputLimitationInfo()
        {
			// Fax-only is off by default. It has an effect only together with
			// AllowAddressManualInput.
			this.m_FaxOnly = false;
        }

		#region Properties

		/// <summary>
		/// FAX only settings.
		/// </summary>
		public  bool FaxOnly
		{
			get { return this.m_FaxOnly; }
			set { this.m_FaxOnly = value; }
		}
		#endregion
	}
}

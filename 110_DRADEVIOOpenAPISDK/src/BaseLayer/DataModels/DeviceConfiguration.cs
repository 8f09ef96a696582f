using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
	/// <summary>
	/// It represents device information.
	/// </summary>
	internal class DeviceConfiguration
	{
        /// <summary>
        /// The DeviceConfiguration Constructor.
        /// </summary>
        public DeviceConfiguration()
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
		/// Store ColorBW instance
		/// </summary>
		private ColorBW m_ColorFlag = null;

        /// <summary>
        /// The accessor method for ColorBW instance.
        /// </summary>
		public ColorBW Color
		{
			get
			{
				// Every member of this class starts null, and the accessors neither check nor copy
				// what is assigned.
				return m_ColorFlag;
			}
			set
			{
				m_ColorFlag = value;
			}
		}

		/// <summary>
		/// Store CompanyName string
		/// </summary>
		private string m_CompanyName = null;

        /// <summary>
        /// The accessor method for CompanyName.
        /// </summary>
		public string CompanyName
		{
			get
			{
				return m_CompanyName;
			}
			set
			{
				m_CompanyName = value;
			}
		}
		
		/// <summary>
		/// Store ProductID string
		/// </summary>
		private string m_ProductID = null;

        /// <summary>
        /// The accessor method for ProductID.
        /// </summary>
		public string ProductID
		{
			get
			{
				return m_ProductID;
			}
			set
			{
				m_ProductID = value;
			}
		}
			
		/// <summary>
		/// Store ProductName string
		/// </summary>
		private string m_ProductName = null;

        /// <summary>
        /// The accessor method for ProductName.
        /// </summary>
		public string ProductName
		{
			get
			{
				return m_ProductName;
			}
			set
			{
				m_ProductName = value;
			}
		}
			
		/// <summary>
		/// Store m_SupportFunctionList instance
		/// </summary>
		private DevSupportFunction m_SupportFunctionList = null;

        /// <summary>
        /// The accessor method for m_SupportFunctionList instance.
        /// </summary>
		public DevSupportFunction SupportFunctionList
		{
			get
			{
				// The support function entry is held by reference, so changes made through the
				// assigned object show up here.
				return m_SupportFunctionList;
			}
			set
			{
				m_SupportFunctionList = value;
			}
		}
			
		/// <summary>
		/// Store SysName string
		/// </summary>
		private string m_SysName = null;

        /// <summary>
        /// The accessor method for SysName.
        /// </summary>
		public string SysName
		{
			get
			{
				return m_SysName;
			}
			set
			{
				m_SysName = value;
			}
		}
	}
}

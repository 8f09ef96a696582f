using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
	/// <summary>
	/// It represents UPnP(Universal Plug & Play)  information.
	/// </summary>
	internal class UPnPSetting
	{
		/// <summary>
		/// Initializes each member
		/// </summary>
		public UPnPSetting()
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
		/// Store ttl short
		/// </summary>
		private short m_ttl;

        /// <summary>
        /// The accessor method for ttl.
        /// </summary>
		public short ttl
		{
			get
			{
				// Both values default to 0 and are stored without any check.
				return m_ttl;
			}
			set
			{
				m_ttl = value;
			}
		}
		
		/// <summary>
		/// Store eIpv6DiscoveryType int
		/// </summary>
		private int m_eIpv6DiscoveryType;

        /// <summary>
        /// The accessor method for eIpv6DiscoveryType.
        /// </summary>
		public int eIpv6DiscoveryType
		{
			get
			{
				return m_eIpv6DiscoveryType;
			}
			set
			{
				m_eIpv6DiscoveryType = value;
			}
		}
	}
}

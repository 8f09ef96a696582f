using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
	/// <summary>
	/// It represents SettingProtcolParameter information.
	/// </summary>
	internal class SettingProtcolParameter
	{
		/// <summary>
		/// Initalizes each member
		/// </summary>
		public SettingProtcolParameter()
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
		/// Store UPnPSetting instance
		/// </summary>
		private UPnPSetting m_UPnPSetting;

        /// <summary>
        /// The accessor method for UPnPSetting instance.
        /// </summary>
		public UPnPSetting UPnPSetting
		{
			get
			{
				// Every nested setting and address is null until assigned, and nothing checks
				// their format or range.
				return m_UPnPSetting;
			}
			set
			{
				m_UPnPSetting = value;
			}
		}

		/// <summary>
		/// Store BroadcastAddress string
		/// </summary>
		private string m_BroadcastAddress;
		
        /// <summary>
        /// The accessor method for BroadcastAddress.
        /// </summary>
		public string BroadcastAddress
		{
			get
			{
				return m_BroadcastAddress;
			}
			set
			{
				m_BroadcastAddress = value;
			}
		}
		
		/// <summary>
		/// Store m_SNMPSetting instance
		/// </summary>
		private SNMPSetting m_SNMPSetting;

        /// <summary>
        /// The accessor method for m_SNMPSetting instance.
        /// </summary>
		public SNMPSetting SNMPSetting
		{
			get
			{
				return m_SNMPSetting;
			}
			set
			{
				m_SNMPSetting = value;
			}
		}
		
		/// <summary>
		/// Store StartPingIPAddress string
		/// </summary>
		private string m_StartPingIPAddress;

        /// <summary>
        /// The accessor method for StartPingIPAddress.
        /// </summary>
		public string StartPingIPAddress
		{
			get
			{
				return m_StartPingIPAddress;
			}
			set
			{
				m_StartPingIPAddress = value;
			}
		}
		
		/// <summary>
		/// Store EndPingIPAddress string
		/// </summary>
		private string m_EndPingIPAddress;

        /// <summary>
        /// The accessor method for EndPingIPAddress.
        /// </summary>
		public string EndPingIPAddress
		{
			get
			{
				return m_EndPingIPAddress;
			}
			set
			{
				m_EndPingIPAddress = value;
			}
		}
		
		/// <summary>
		/// Store PingRetry short
		/// </summary>
		private short m_PingRetry;

        /// <summary>
        /// The accessor method for PingRetry.
        /// </summary>
		public short PingRetry
		{
			get
			{
				return m_PingRetry;
			}
			set
			{
				// PingRetry defaults to 0 and accepts negative values unchanged.
				m_PingRetry = value;
			}
		}
	}
}

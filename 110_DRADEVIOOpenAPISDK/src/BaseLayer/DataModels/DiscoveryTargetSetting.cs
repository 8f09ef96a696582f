using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
	/// <summary>
	/// It represents discovery setting information.
	/// </summary>
	internal class DiscoveryTargetSetting
	{
		/// <summary>
		/// Initializes each member
		/// </summary>
		public DiscoveryTargetSetting()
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
		/// Store DiscoveryType uint
		/// </summary>
		private uint m_DiscoveryType;

        /// <summary>
        /// The accessor method for DiscoveryType.
        /// </summary>
		public uint DiscoveryType
		{
			get
			{
				// All members default to 0, false or null, and the setters store values without
				// any check.
				return m_DiscoveryType;
			}
			set
			{
				m_DiscoveryType = value;
			}
		}
		
		/// <summary>
		/// Store Filtering int
		/// </summary>
		private int m_Filtering;

        /// <summary>
        /// The accessor method for Filtering.
        /// </summary>
		public int Filtering
		{
			get
			{
				return m_Filtering;
			}
			set
			{
				m_Filtering = value;
			}
		}

		/// <summary>
		/// Store FilteringFlg bool
		/// </summary>
		private bool m_FilteringFlg;

        /// <summary>
        /// The accessor method for FilteringFlg.
        /// </summary>
		public bool FilteringFlg
		{
			get
			{
				return m_FilteringFlg;
			}
			set
			{
				m_FilteringFlg = value;
			}
		}
		
		/// <summary>
		/// Store FilteringString string
		/// </summary>
		private string m_FilteringString;

        /// <summary>
        /// The accessor method for FilteringString.
        /// </summary>
		public string FilteringString
		{
			get
			{
				return m_FilteringString;
			}
			set
			{
				m_FilteringString = value;
			}
		}
		
		/// <summary>
		/// Store SettingParameters instance
		/// </summary>
		private SettingProtcolParameter m_SettingParameters;

        /// <summary>
        /// The accessor method for SettingParameters instance.
        /// </summary>
		public SettingProtcolParameter SettingParameters
		{
			get
			{
				// The parameter object is held by reference, so it stays null until one is
				// assigned.
				return m_SettingParameters;
			}
			set
			{
				m_SettingParameters = value;
			}
		}
	}
}

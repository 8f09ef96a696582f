using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
	/// <summary>
	/// It represents device finding method information.
	/// </summary>
	internal class SNMPSetting
	{
		/// <summary>
		/// It initializes each member
		/// </summary>
		public SNMPSetting()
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
		/// Store UserName string
		/// </summary>
		private string m_UserName = "public";

        /// <summary>
        /// The accessor method for UserName.
        /// </summary>
		public string UserName
		{
			get
			{
				// UserName and Community both default to "public", and ContextName defaults to
				// null.
				return m_UserName;
			}
			set
			{
				m_UserName = value;
			}
		}
		
		/// <summary>
		/// Store ContextName string
		/// </summary>
		private string m_ContextName = null;

        /// <summary>
        /// The accessor method for ContextName.
        /// </summary>
		public string ContextName
		{
			get
			{
				return m_ContextName;
			}
			set
			{
				m_ContextName = value;
			}
		}
		
		/// <summary>
		/// Store Community string
		/// </summary>
		private string m_Community = "public";

        /// <summary>
        /// The accessor method for Community.
        /// </summary>
		public string Community
		{
			get
			{
				return m_Community;
			}
			set
			{
				m_Community = value;
			}
		}

		/// <summary>
		/// Store Port integer
		/// </summary>
		private int m_Port = 161;

        /// <summary>
        /// The accessor method for Port.
        /// </summary>
		public int Port
		{
			get
			{
				// The default 161 is the standard SNMP agent port, and the setter does not check
				// its range.
				return m_Port;
			}
			set
			{
				m_Port = value;
			}
		}
	}
}

using System;
using System.Collections;
using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
	/// <summary>
	/// It represents network information of device.
	/// </summary>
	public class DeviceNetDescription
	{
		/// <summary>
		/// Store IPAddress string
		/// </summary>
		private string m_IPAddress;
		/// <summary>
		/// Store MacAddress string
		/// </summary>
		private string m_MacAddress;
		/// <summary>
		/// Store HashTable of m_Ports
		/// </summary>
		public Hashtable m_Ports;
		
        /// <summary>
        /// The DeviceNetDescription Constructor
        /// </summary>
		public DeviceNetDescription()
		{
			// The ports table is created here so that Clone and ToString find it non-null, unless
			// a caller assigns null to the public field.
			m_Ports = new Hashtable();
		}

        /// <summary>
        /// The accessor method for IPAddress.
        /// </summary>
		public String IPAddress
		{
			get
			{
				return m_IPAddress;
			}
			set
			{
				m_IPAddress = value;
			}
		}
			
        /// <summary>
        /// The accessor method for MacAddress.
        /// </summary>
		public String MacAddress
		{
			get
			{
				return m_MacAddress;
			}
			set
			{
				m_MacAddress = value;
			}
		}

		/// <summary>
		/// It copies the contents of an instance.
		/// </summary>
		/// <returns>It returns the instance.</returns>
		public DeviceNetDescription Clone()
		{
			DeviceNetDescription oDeviceNetDescription = new DeviceNetDescription();
			if( this.m_IPAddress!=null )
			{
				// The null checks leave a missing address null in the copy instead of throwing.
				oDeviceNetDescription.IPAddress = (String)this.m_IPAddress.Clone();
			}
			if( this.m_MacAddress!=null )
			{
				oDeviceNetDescription.MacAddress = (String)this.m_MacAddress.Clone();
			}
			if( this.m_Ports!=null )
			{
				// Hashtable.Clone is shallow: the copy is a new table, but its keys and values are
				// the same objects as in the original.
				oDeviceNetDescription.m_Ports = (Hashtable)this.m_Ports.Clone();
			}
			return oDeviceNetDescription;
		}

		/// <summary>
		/// It displays all members in a string.
		/// </summary>
		/// <returns>The string</returns>
		public override String ToString()
		{
			// Set values are bracketed so an empty address shows as "[]" and stays distinct from
			// "null".
			String text = "";
			text += "IPAddress=" + ((m_IPAddress==null) ? "null" : ( "[" + m_IPAddress + "]" ) ) + ", ";
			text += "MacAddress=" + ((m_MacAddress==null) ? "null" : ( "[" + m_MacAddress + "]" ) ) + ", ";
			text += "m_Ports=";
			if( m_Ports==null )
			{
				text += "null";
			}
			else
			{
				// Every key is cast to String, so a key of another type throws
				// InvalidCastException, and entries come out in hash order.
				foreach( String key in m_Ports.Keys )
				{
					Object value = m_Ports[key];
					text += "[" + key.ToString() + ":" + ((value==null) ? "null" : value.ToString() ) + "] ";
				}
			}
			return text;
		}
	}
}

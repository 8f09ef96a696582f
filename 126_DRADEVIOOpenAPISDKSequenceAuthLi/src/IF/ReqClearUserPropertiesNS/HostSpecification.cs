using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SslSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS
{

	/// <summary>
	/// I have to specify the host side device.
	/// </summary>
	public class HostSpecification
	{
		/// <summary>
		/// All three fields start null and are compared null-aware in Equals.
		/// </summary>
		string m_Address = null;
		/// <summary>
		/// Kept as text, so "80" and "080" compare as different ports.
		/// </summary>
		string m_PortNo = null;
		SslSetting m_SslSetting;	//SSL設定情報

		/// <summary>
		/// constructor
		/// </summary>
		public HostSpecification()
        {
			// No SSL setting by default; Clone and Equals both handle a null value.
			m_SslSetting = null;
		}

		/// <summary>
		/// Replica block.
		/// </summary>
		/// <returns>It has been copied instance.</returns>
		public HostSpecification Clone()
		{
			// Address and PortNo share string references with the original. SslSetting is cloned
			// so that later changes to the copy do not reach the original.
			HostSpecification ret = new HostSpecification();
			ret.Address = m_Address;
			ret.PortNo = m_PortNo;
			// A null SslSetting stays null in the copy instead of being cloned.
			if (m_SslSetting != null)
			{
				ret.SslSetting = m_SslSetting.Clone(); 
			}
			return ret;
		}
		/// <summary>
		/// Evaluate whether the match and the argument object.
		/// </summary>
		/// <param name="obj">Class to be compared</param>
		/// <returns>True：It will match / False：I do not match</returns>
		public bool Equals(HostSpecification obj)
		{
			// A null argument returns false. Only this typed overload compares fields;
			// object.Equals is not overridden.
			if (obj != null)
			{
				// Each field follows the same rule: exactly one side null means no match, both
				// null means a match, and both set are compared with Equals.
				if ((m_Address == null && obj.Address != null) || (m_Address != null && obj.Address == null)) { return false; }
				if ((m_Address != null && obj.Address != null) && (!obj.Address.Equals(m_Address))) { return false; }
				if((m_PortNo == null && obj.PortNo != null) || (m_PortNo != null && obj.PortNo == null)){return false;}
				if((m_PortNo != null && obj.PortNo != null) && (!obj.PortNo.Equals(m_PortNo))){return false;}
				// The SslSetting check relies on SslSetting.Equals for the field-by-field
				// comparison.
				if ((m_SslSetting == null && obj.SslSetting != null) || (m_SslSetting != null && obj.SslSetting == null)){return false;}
				if ((m_SslSetting != null && obj.SslSetting != null) && (!obj.SslSetting.Equals(m_SslSetting))){return false;}

				return true;
			}
			else
			{
				return false;
			}
		}
		#region Field

		/// <summary>
		/// Get or set for FQDN or IP address of the host
		/// </summary>
		/// <value>The address.</value>
		public string Address
		{
			get{ return m_Address; }
			set{ m_Address = value; }
		}

		/// <summary>
		/// Gets or sets the port no.
		/// </summary>
		/// <value>The port no.</value>
		public string PortNo
		{
			get{ return m_PortNo; }
			set{ m_PortNo = value; }
		}

		/// <summary>
		/// Gets or sets the SSL setting.
		/// </summary>
		/// <value>The SSL setting.</value>
		public SslSetting SslSetting
		{
			get{ return m_SslSetting; }
			set{ m_SslSetting = value; }
		}
		#endregion
	}

}

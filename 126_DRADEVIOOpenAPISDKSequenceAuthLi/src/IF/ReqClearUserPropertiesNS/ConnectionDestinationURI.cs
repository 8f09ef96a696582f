namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS
{
	/// <summary>
	/// To you have the connection information system information acquired by the destination URI.
	/// </summary>
	public class ConnectionDestinationURI
	{
		/// <summary>
		/// Null until set; Equals treats null on both sides as a match.
		/// </summary>
		string m_Address = null;

		/// <summary>
		/// constructor
		/// </summary>
		public ConnectionDestinationURI()
        {
		}

		/// <summary>
		/// Replica block.
		/// </summary>
		/// <returns>It has been copied instance.</returns>
		public ConnectionDestinationURI Clone()
		{
			// Copies the string reference; changing Address on either instance afterwards does not
			// affect the other.
			ConnectionDestinationURI ret = new ConnectionDestinationURI();
			ret.Address = m_Address;
			return ret;
		}
		/// <summary>
		/// Evaluate whether the match and the argument object.
		/// </summary>
		/// <param name="obj">Class to be compared</param>
		/// <returns>True：It will match / False：I do not match</returns>
		public bool Equals(ConnectionDestinationURI obj)
		{
			// Value comparison happens only through this typed overload; object.Equals and ==
			// remain reference-based.
			if (obj != null)
			{
				// Returns false when exactly one Address is null.
				if ((m_Address == null && obj.Address != null) || (m_Address != null && obj.Address == null)) { return false; }
				// Case-sensitive comparison, so host names that differ only in letter case are
				// reported as different.
				if ((m_Address != null && obj.Address != null) && (!obj.Address.Equals(m_Address))) { return false; }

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
		#endregion
	}

}

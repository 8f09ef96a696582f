namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS
{
	/// <summary>
	/// It has the cache processing input here device.
	/// </summary>
	public class CacheProcessing
	{
		/// <summary>
		/// Null until set; two instances that both hold null compare equal.
		/// </summary>
		string m_Type = null;

		/// <summary>
		/// constructor
		/// </summary>
		public CacheProcessing()
        {
		}

		/// <summary>
		/// Replica block.
		/// </summary>
		/// <returns>It has been copied instance.</returns>
		public CacheProcessing Clone()
		{
			// Copies the string reference; string immutability keeps the clone independent of
			// later sets on the original.
			CacheProcessing ret = new CacheProcessing();
			ret.Type = m_Type;
			return ret;
		}
		/// <summary>
		/// Evaluate whether the match and the argument object.
		/// </summary>
		/// <param name="obj">Class to be compared</param>
		/// <returns>True：It will match / False：I do not match</returns>
		public bool Equals(CacheProcessing obj)
		{
			// This overload does not override object.Equals, so hash-based collections and ==
			// still compare references.
			if (obj != null)
			{
				// Returns false when exactly one side is null; two nulls match.
				if ((m_Type == null && obj.Type != null) || (m_Type != null && obj.Type == null)) { return false; }
				// Exact, case-sensitive string match.
				if ((m_Type != null && obj.Type != null) && (!obj.Type.Equals(m_Type))) { return false; }

				return true;
			}
			else
			{
				return false;
			}
		}
		#region Field

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		public string Type
		{
			get{ return m_Type; }
			set{ m_Type = value; }
		}
		#endregion
	}

}

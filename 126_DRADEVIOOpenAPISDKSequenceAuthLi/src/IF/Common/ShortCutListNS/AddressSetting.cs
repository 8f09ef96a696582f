namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS
{
	/// <summary>
	/// Do you want to be specified address match for a short short cut address setting system management information.
	/// </summary>
	public class AddressSetting
	{
		/// <summary>
		/// Null means no type has been set; Equals treats two null values as a match.
		/// </summary>
		string m_Type = null;   //アドレス設定有無

		/// <summary>
		/// constructor
		/// </summary>
		public AddressSetting()
        {
		}

		/// <summary>
		/// Replica block.
		/// </summary>
		/// <returns>It has been copied instance.</returns>
		public AddressSetting Clone()
		{
			// Copies the string reference; strings are immutable, so the copy and the original
			// stay independent.
			AddressSetting ret = new AddressSetting();
			ret.Type = m_Type;
  			return ret;
		}
		/// <summary>
		/// Evaluate whether the match and the argument object.
		/// </summary>
		/// <param name="obj">Class to be compared</param>
		/// <returns>True：It will match / False：I do not match</returns>
		public bool Equals(AddressSetting obj)
		{
			// Only this typed overload compares values; object.Equals and the == operator still
			// compare references.
			if (obj != null)
			{
				// A null and a non-null Type never match, and two nulls match.
				if ((m_Type == null && obj.Type != null) || (m_Type != null && obj.Type == null)) { return false; }
				// Case-sensitive ordinal comparison, so "A" and "a" differ.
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

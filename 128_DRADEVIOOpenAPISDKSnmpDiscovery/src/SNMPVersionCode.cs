namespace DRADEVIO.OpenAPISDK.SnmpDiscovery
{
	#region SNMPバージョンコード列挙型

	/// <summary>
	///SNMP通信バージョン
	///</summary>
	public enum SNMPVersionCode
	{
		/// <summary>
		/// バージョン1
		/// </summary>
		V1 = 1,
		/// <summary>
		/// バージョン2
		/// </summary>
		V2 = 2,
		/// <summary>
		/// バージョン3
		/// </summary>
		V3 = 3
	}

	#endregion
}

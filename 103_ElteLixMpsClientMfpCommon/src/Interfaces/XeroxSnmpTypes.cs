namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// SNMPv3 authentication protocols of a Xerox device, by the names stored with its settings.
	/// </summary>
	public enum XeroxSnmpAuthType
	{
		SHA,
		MD5
	}

	/// <summary>
	/// SNMPv3 privacy protocols of a Xerox device, by the names stored with its settings.
	/// </summary>
	public enum XeroxSnmpPrivType
	{
		AES128,
		DES
	}
}

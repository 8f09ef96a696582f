namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	/// <summary>
	/// Stored in EncryptedString.A; StringEncoder builds a provider only for AES_256_CBC_PKCS7.
	/// </summary>
	public enum AlgorithmId
	{
		/// <summary>
		/// Valid key sizes: 128 or 192
		/// </summary>
		TDES_128_ECB_PKCS7,
		/// <summary>
		/// The only valid key size.
		/// </summary>
		AES_256_CBC_PKCS7
	}
}

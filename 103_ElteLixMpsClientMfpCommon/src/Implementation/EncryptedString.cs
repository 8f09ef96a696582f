/*
 * StringEncoder's JSON payload: Base64 ciphertext and IV, algorithm, key id.
 */
namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public class EncryptedString
	{
		public string C { get; set; }

		public string Iv { get; set; }

		public AlgorithmId A { get; set; }

		public string K { get; set; }
	}
}

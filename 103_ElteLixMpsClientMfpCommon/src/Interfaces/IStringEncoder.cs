namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IStringEncoder
	{
		string EncodeString(string message);

		string DecodeString(string message);
	}
}

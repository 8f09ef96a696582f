namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IWebServiceEnvironment
	{
		string BaseUrl { get; }

		string BrandingSkin { get; }
	}
}

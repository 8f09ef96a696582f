namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IMetrics
	{
		void Counter<T>(string serviceName, string statName, T value, double sampleRate = 1, params string[] tags);

		void Histogram<T>(string serviceName, string statName, T value, double sampleRate = 1, params string[] tags);
	}
}

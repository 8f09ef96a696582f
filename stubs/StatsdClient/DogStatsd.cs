// Stand-in for DogStatsD-CSharp-Client (StatsdClient): formats counter and histogram lines and sends them over UDP.
using System;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace StatsdClient
{
    public static class DogStatsd
    {
        private static readonly object Sync = new object();
        private static readonly Random Random = new Random();
        private static UdpClient _udpClient;
        private static string _prefix;

        public static void Configure(StatsdConfig config)
        {
            if (config == null)
                throw new ArgumentNullException(nameof(config));
            if (string.IsNullOrEmpty(config.StatsdServerName))
                throw new ArgumentNullException(nameof(config.StatsdServerName));

            lock (Sync)
            {
                _udpClient?.Dispose();
                _udpClient = new UdpClient();
                _udpClient.Connect(config.StatsdServerName, config.StatsdPort == 0 ? 8125 : config.StatsdPort);
                _prefix = string.IsNullOrEmpty(config.Prefix) ? null : config.Prefix + ".";
            }
        }

        public static void Counter<T>(string statName, T value, double sampleRate = 1.0, string[] tags = null)
        {
            Send(statName, value, "c", sampleRate, tags);
        }

        public static void Histogram<T>(string statName, T value, double sampleRate = 1.0, string[] tags = null)
        {
            Send(statName, value, "h", sampleRate, tags);
        }

        private static void Send<T>(string statName, T value, string type, double sampleRate, string[] tags)
        {
            lock (Sync)
            {
                if (_udpClient == null)
                    return;
                if (sampleRate < 1.0 && Random.NextDouble() > sampleRate)
                    return;

                var line = new StringBuilder();
                line.Append(_prefix).Append(statName).Append(':')
                    .Append(Convert.ToString(value, CultureInfo.InvariantCulture)).Append('|').Append(type);
                if (sampleRate < 1.0)
                    line.Append("|@").Append(sampleRate.ToString(CultureInfo.InvariantCulture));
                if (tags != null && tags.Length > 0)
                    line.Append("|#").Append(string.Join(",", tags));

                var bytes = Encoding.UTF8.GetBytes(line.ToString());
                try
                {
                    _udpClient.Send(bytes, bytes.Length);
                }
                catch (SocketException)
                {
                    // statsd is fire-and-forget: an unreachable agent loses the metric.
                }
            }
        }
    }
}

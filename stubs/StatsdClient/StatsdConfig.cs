// Stand-in for DogStatsD-CSharp-Client (StatsdClient): where the statsd lines are sent.
namespace StatsdClient
{
    public class StatsdConfig
    {
        public string StatsdServerName { get; set; }

        public int StatsdPort { get; set; }

        public string Prefix { get; set; }
    }
}

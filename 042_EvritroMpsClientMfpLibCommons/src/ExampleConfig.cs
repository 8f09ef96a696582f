/*
 * Holds a scheme, host and port, defaulting to http on localhost port 80.
 */
namespace Evritro.MpsClientMfpLibCommons
{
    public class ExampleConfig
    {
        public string Scheme { get; set; } = "http";

        public string Host { get; set; } = "localhost";

        public int Port { get; set; } = 80;
    }
}

/*
 * Holds scheme, host and port settings, defaulting to http on localhost port 80.
 */
namespace Evritro.Mps.Client.Mfp.Ricoh.Client.Auth
{
    public class ExampleConfig
    {
        public string Scheme { get; set; } = "http";
        public string Host { get; set; } = "localhost";
        public int Port { get; set; } = 80;
    }
}

/*
 * One page event from a Canon job. BeaconConversionHelper maps paperSize, colorMode and duplexMode
 * through its lookup tables, falling back to Custom, MONO and SIMPLEX when a value is not listed.
 */
using System.Web;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    public class PageEvent
    {
        public string colorMode { get; set; }
        public string userId { get; set; }
        public string duplexMode { get; set; }
        public string paperKind { get; set; }
        public string paperSize { get; set; }
        public int countType { get; set; }
        public int sendCount { get; set; }
        public int sendTime { get; set; }
        public int count { get; set; }
    }
}

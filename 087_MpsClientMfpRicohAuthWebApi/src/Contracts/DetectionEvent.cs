/*
 * Carries one detected device usage event as plain settable properties: colour mode, duplex mode,
 * paper kind and size and the user id as strings, and counts and timings as integers.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Contracts
{
    public class DetectionEvent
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

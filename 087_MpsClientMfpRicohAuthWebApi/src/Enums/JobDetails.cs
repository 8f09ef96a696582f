/*
 * Numbers the duplex and colour options from 1, so the default value 0 matches no member.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Enums
{
    public enum JobDetails
    {
        Simplex = 1,
        Duplex = 2,
        Color = 3,
        Mono = 4
    }
}

/*
 * Lists the device job kinds, whose implicit values run upward from Copy as 0.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Enums
{
    public enum JobType
    {
        Copy,
        Scan,
        Print,
        FaxSend,
        FaxReceive,
        Staple
    }
}

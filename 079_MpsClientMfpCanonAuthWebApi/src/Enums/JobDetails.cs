/*
 * Names job kinds, matched by name against reported task types, plus numbered page-attribute
 * codes.
 */
namespace Mps.Client.Mfp.Canon.Auth.WebApi.Enums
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

  public enum JobDetails
  {
    Simplex = 1,
    Duplex = 2,
    Color = 3,
    Mono = 4
  }
}

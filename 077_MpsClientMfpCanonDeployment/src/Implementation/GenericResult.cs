/*
 * Holds an operation's outcome; Success starts false, and Message carries the error text.
 */
namespace Mps.Client.Mfp.Canon.Deployment.Implementation
{
  public class GenericResult
  {
    public GenericResult()
    {
      Success = false;
    }
    public bool Success { get; set; }
    public string Message { get; set; }
  }
}

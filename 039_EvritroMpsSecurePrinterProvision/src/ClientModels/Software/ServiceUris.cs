using System;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  /// <summary>
  /// Addresses of the services the printer software depends on.
  /// </summary>
  public class ServiceUris : ICloneable
  {
    public ServiceUris()
    {
    }

    /// <summary>
    /// Copies the three strings; a null argument throws.
    /// </summary>
    public ServiceUris(ServiceUris serviceUris)
    {
      this.DeviceScoutUri = serviceUris.DeviceScoutUri;
      this.PullPrintAppUri = serviceUris.PullPrintAppUri;
      this.StatisticsServiceUri = serviceUris.StatisticsServiceUri;
    }

    /// <summary>
    /// Device Scout Uri URL
    /// </summary>
    public string DeviceScoutUri { get; set; }

    /// <summary>
    /// Pull Print Application URL
    /// </summary>
    public string PullPrintAppUri { get; set; }

    /// <summary>
    /// Statistics Service URL
    /// </summary>
    public string StatisticsServiceUri { get; set; }

    public object Clone()
    {
      return new ServiceUris(this);
    }
  }
}

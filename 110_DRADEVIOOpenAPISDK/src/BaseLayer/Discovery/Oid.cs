namespace DRADEVIO.OpenAPISDK.BaseLayer.Discovery
{
  /// <summary>
  /// snmpで使うOidリストクラス
  /// </summary>
  public class Oid
  {
    /// <summary>
    /// SYSDESCR
    /// </summary>
    public const string SYSDESCR = "1.3.6.1.2.1.1.1.0";
    /// <summary>
    /// SYSOBJECTID
    /// </summary>
    public const string SYSOBJECTID = "1.3.6.1.2.1.1.2.0";
    /// <summary>
    /// IFTYPE
    /// </summary>
    public const string IFTYPE = "1.3.6.1.2.1.2.2.1.3";
    /// <summary>
    /// IFMTU
    /// </summary>
    public const string IFMTU = "1.3.6.1.2.1.2.2.1.4";
    /// <summary>
    /// IFSPEED
    /// </summary>
    public const string IFSPEED = "1.3.6.1.2.1.2.2.1.5";
    /// <summary>
    /// IFPHYADDRESS
    /// </summary>
    public const string IFPHYADDRESS = "1.3.6.1.2.1.2.2.1.6";
    /// <summary>
    /// SYSUPTIME
    /// </summary>
    public const string SYSUPTIME = "1.3.6.1.2.1.1.3.0";
    /// <summary>
    /// SYSNAME
    /// </summary>
    public const string SYSNAME = "1.3.6.1.2.1.1.5.0";
  }
}

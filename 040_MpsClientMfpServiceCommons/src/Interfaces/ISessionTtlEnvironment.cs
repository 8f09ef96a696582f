#nullable enable
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Environment overrides for session timing. A null value means there is no override and the
    /// site service setting is used.
    /// </summary>
    public interface ISessionTtlEnvironment
    {
        /// <summary>
        /// Indicates if the user authentication TTL is overriden via environment config.
        /// </summary>
        bool? EnableUserAuthTtl { get; }
        
        /// <summary>
        /// User auth expiration/TTL in minutes (int). Indicates the time between the request 
        /// from the device to keepalive and the response from the mps-server which marks the 
        /// acknowledgement of the device session start. Do not support keepalive if null.
        /// </summary>
        int? UserAuthTtl { get; }

        /// <summary>
        /// Keepalive interval in seconds (int). Indicates the time between the request 
        /// from the device to keepalive and the response from the mps-server which marks the 
        /// acknowledgement of the device session start. Do not support keepalive if null.
        /// </summary>
        int? KeepaliveInterval { get; }
    }
}

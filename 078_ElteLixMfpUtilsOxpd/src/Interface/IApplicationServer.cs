/*
 * Holds the address forms, scheme, port and terminal name of an application server, plus switches
 * for statistics and quota.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    public interface IApplicationServer
    {
        string Address { get; set; }
        string Hostname { get; set; }
        string Fqdn { get; set; }
        string Domain { get; set; }
        string Protocol { get; set; }
        string PortNumber { get; set; }
        string TerminalName { get; set; }
        bool EnableStatistics { get; set; }
        bool EnableQuota { get; set; }
    }
}

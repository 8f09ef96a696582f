/*
 * Exposes the assembly major and full version strings and the host name.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IExecutionEnvironment
    {
        string AssemblyMajorVersion { get; }
        string AssemblyVersion { get; }
        string HostName { get; }
    }
}

using System.Threading.Tasks;

namespace Evritro.DataProtection
{
    /// <summary>
    /// Reads a value kept in protected form; gives null when there is nothing usable to read.
    /// </summary>
    public interface IProtectedReader<T>
    {
        Task<T> Read();
    }
}

using System.Threading.Tasks;

namespace Evritro.Mps.Credstash
{
    /// <summary>
    /// Reads secrets kept in the environment's credential store.
    /// </summary>
    public interface ICredstash
    {
        /// <summary>
        /// Gives the newest version of the named secret; throws when it is missing or damaged.
        /// </summary>
        Task<string> GetSecret(string name);
    }
}

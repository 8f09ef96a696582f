// Stand-in for NWebDav.Server: the locking manager slot of stores; no store here takes locks.
namespace NWebDav.Server.Locking
{
    public interface ILockingManager
    {
    }
}

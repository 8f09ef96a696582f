/*
 * Minimal three-level logging sink taking plain message strings.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    public interface ILogger
    {
        void Debug(string msg);
        void Warn(string msg);
        void Error(string msg);
    }
}

/*
 * A platform-neutral logging contract with one string method per level, from LogTrace up to
 * LogFatal.
 */
namespace WettbewerbPortable.Core.CoreInterfaces
{
    public interface ICoreLogger
    {
        void LogTrace(string message);
        void LogDebug(string message);
        void LogInfo(string message);
        void LogWarn(string message);
        void LogError(string message);
        void LogFatal(string message);
    }
}

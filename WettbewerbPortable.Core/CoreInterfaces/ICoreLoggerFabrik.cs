/*
 * Creates named ICoreLogger instances and exposes a read-only logging directory.
 */
namespace WettbewerbPortable.Core.CoreInterfaces
{
    public interface ICoreLoggerFabrik
    {
        string LoggingVerzeichnis { get; }
        ICoreLogger LoggerErzeugen(string loggerName);
    }
}

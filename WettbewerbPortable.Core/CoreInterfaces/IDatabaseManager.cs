/*
 * Database setup contract with four steps, each of which reports success as a bool.
 */
namespace WettbewerbPortable.Core.CoreInterfaces
{
    public interface IDatabaseManager
    {
        bool CreateTables();
        bool InitDatabase();
        bool UpgradeDatabase();
        bool TestWerteErzeugen();
    }
}

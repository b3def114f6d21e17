/*
 * Applies a database update for the given target version and reports success as a bool.
 */
namespace WettbewerbPortable.Core.Model.Database.Updates
{
    public interface IUpdateDatabase
    {
        bool Update(int newVersion);
    }
}

/*
 * Settings row stored through SQLite under an auto-incremented integer key; the central server URL
 * is required and limited to 30 characters, while AktiverWettbewerb may stay null.
 */
#region

using SQLite;
using WettbewerbPortable.Core.Model.Entity.Interfaces;

#endregion

namespace WettbewerbPortable.Core.Model.Entity
{
    public class Einstellung : IEinstellung
    {
        public Einstellung()
        {
        }

        public string AktiverWettbewerb { get; set; }

        [PrimaryKey]
        [AutoIncrement]
        [Unique]
        public int Id { get; set; }

        [NotNull]
        [MaxLength(30)]
        public string ZentralServerURL { get; set; }
    }
}

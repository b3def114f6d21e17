/*
 * Base for the SQLite-backed classes: each instance copies the connection string and Client flag
 * from PlattformAuswahlSingleton when constructed, creates a named logger, and opens its own
 * connection on first use of ConnectionSqlite. Later changes to the singleton do not reach
 * instances that already exist.
 */
using SQLite;
using WettbewerbPortable.Core.CoreInterfaces;
using WettbewerbPortable.Core.Helper;

namespace WettbewerbPortable.Core.Model.Database
{
    public class RepositoryBase
    {

        
        private SQLiteConnection _connection;
        protected ICoreLogger _logger;
        private readonly string _connectionString;
        protected bool ClientPlattformIsActive;

        public RepositoryBase(string loggerName)
        {
            _connectionString = PlattformAuswahlSingleton.Instance.ConnectionString;
            _logger = PlattformLoggerAuswahlSingleton.Instance.CoreLoggerFabrik.LoggerErzeugen(loggerName);
            ClientPlattformIsActive = PlattformAuswahlSingleton.Instance.Client;

        }
        /// <summary>
        /// Public version of Connection
        /// </summary>
        public SQLiteConnection ConnectionSqlite
        {
            get { return _connection ?? (_connection = new SQLiteConnection(_connectionString, false)); }
        }

    }
}

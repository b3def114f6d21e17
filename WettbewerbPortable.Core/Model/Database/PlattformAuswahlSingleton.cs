/*
 * Holds process-wide platform settings: the connection string, a Client flag that defaults to
 * true, and one lazily opened connection. ConnectionString must be set before ConnectionSqlite is
 * first read, because the connection is built from its value then and kept afterwards.
 */
using System;
using SQLite;

namespace WettbewerbPortable.Core.Model.Database
{
    public class PlattformAuswahlSingleton
    {
        /// <summary>
        /// Lazy builds the single instance on first access to Instance and is thread-safe by
        /// default.
        /// </summary>
        private static readonly Lazy<PlattformAuswahlSingleton>
            lazy =
                new Lazy<PlattformAuswahlSingleton>
                    (() => new PlattformAuswahlSingleton());

        public static PlattformAuswahlSingleton Instance { get { return lazy.Value; } }

        private SQLiteConnection _connection;
        private bool _client = true;
        public string ConnectionString;


        private PlattformAuswahlSingleton()
        {
        }

        public SQLiteConnection ConnectionSqlite
        {
            get { return _connection ?? (_connection = new SQLiteConnection(ConnectionString, false)); }
        }

        public bool Client
        {
            get { return _client; }
            set { _client = value; }
        }

        public string ConnectionStringHolen()
        {
            return ConnectionString;
        }
    }
}

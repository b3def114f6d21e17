/*
 * Hands out DroidLogger instances that all write under one log directory, which the constructor
 * rejects when null or empty. Each call to LoggerErzeugen builds a new NLog configuration, so
 * creating a logger also redirects the ones created before it to the newly installed rules.
 */
using System;

using WettbewerbPortable.Core.CoreInterfaces;

namespace WettbewerbPortable.Droid.DroidCoreHelpers
{
    public class DroidLoggerFabrik:ICoreLoggerFabrik
    {
        #region Definitionen

        private readonly string _loggingVerzeichnis;

        public string LoggingVerzeichnis
        {
            get
            {
                if (string.IsNullOrEmpty(_loggingVerzeichnis))
                {
                    // The constructor already refuses a null or empty directory and the field is
                    // readonly, so for an object built through it this branch is not reached.
                    throw new NullReferenceException("Logging-Verzeichnis ist nicht zugewiesen...");
                }
                return _loggingVerzeichnis;
            }
        }
        #endregion

        #region Konstruktoren
        public DroidLoggerFabrik(string loggingVerzeichnis)
        {
            if (string.IsNullOrEmpty(loggingVerzeichnis))
            {
                throw new ArgumentNullException(nameof(loggingVerzeichnis), "Logging-Verzeichnis darf weder leer noch Null-Wert sein...");
            }
            _loggingVerzeichnis = loggingVerzeichnis;
        }
        #endregion

        #region öffentliche Methoden
        public ICoreLogger LoggerErzeugen(string loggerName)
        {
            if (string.IsNullOrEmpty(loggerName))
            {
                throw new ArgumentNullException(nameof(loggerName), "Name des Loggers darf weder leer noch Null-Wert sein...");
            }

            return new DroidLogger(_loggingVerzeichnis, loggerName);
        }
        #endregion
    }
}

/*
 * Holds one process-wide ICoreLoggerFabrik and creates the singleton lazily on first access to
 * Instance. Platform code must assign CoreLoggerFabrik before any caller reads it, because the
 * getter throws rather than returning null.
 */
using System;
using WettbewerbPortable.Core.CoreInterfaces;

namespace WettbewerbPortable.Core.Helper
{
    public class PlattformLoggerAuswahlSingleton
    {
        private static readonly Lazy<PlattformLoggerAuswahlSingleton> lazy = new Lazy<PlattformLoggerAuswahlSingleton>(() => new PlattformLoggerAuswahlSingleton());

        private ICoreLoggerFabrik _coreLoggerFabrik = null;

        private PlattformLoggerAuswahlSingleton()
        {
        }

        public static PlattformLoggerAuswahlSingleton Instance
        {
            get { return lazy.Value; }
        }

        public ICoreLoggerFabrik CoreLoggerFabrik
        {
            get
            {
                if (_coreLoggerFabrik == null)
                {
                    throw new NullReferenceException("Keine Fabrik zur Erzeugung eines Loggers ist bisher zugewiesen...");
                }
                return _coreLoggerFabrik;
            }
            // Assigning null restores the unset state, so the next read throws again.
            set { this._coreLoggerFabrik = value; }
        }
    }
}

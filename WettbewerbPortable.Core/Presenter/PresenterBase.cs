/*
 * Gives each derived presenter a logger, created in the constructor from the given name through a
 * factory reached via a static instance.
 */
namespace WettbewerbPortable.Core.Presenter {
	using Helper;
	using CoreInterfaces;
	
	public abstract class PresenterBase {
		protected ICoreLogger _logger;
		
		public PresenterBase(string loggerName) {
			_logger = PlattformLoggerAuswahlSingleton.Instance.CoreLoggerFabrik.LoggerErzeugen(loggerName);
		}
	}
}

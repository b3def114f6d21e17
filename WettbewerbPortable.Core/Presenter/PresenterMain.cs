using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Webservice;

namespace WettbewerbPortable.Core.Presenter
{
    /// <summary>
    ///     Hauptfragment in welchem die Liste an möglichen Aktionen angezeigt wird
    /// </summary>
    public class PresenterMain
    {
        /// <summary>
        ///     Konstruktor, legt das Fragment für den Presenter fest
        /// </summary>
        /// <param name="view">entsprechendes Fragment für den Presenter</param>
        public PresenterMain(IViewMain view) 
        {
            // The view is only stored here. Nothing is loaded until Initialisieren is called.
            _view = view;
        }

        private IViewMain _view;
        public void Initialisieren()
        {
            // This loads the view's default display. It can be called again to reset the view.
            _view.StandardAnsichtLaden();
        }
    }
}

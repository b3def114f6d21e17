/*
 * Turns the login layout into IViewAnmeldung events. Two button clicks and three options menu
 * items each raise one event, and FragmentInitialisiert tells the presenter once the view exists.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Droid.Views
{
    /// <summary>
    /// Login screen: administrator login or the participants' contest choice; back to the region
    /// selection through the menu.
    /// </summary>
    public class FragmentAnmeldung : StandardFragment, IViewAnmeldung
    {
        public FragmentAnmeldung() : base(typeof(FragmentAnmeldung).Name)
        {
        }

        //Variablen
        View _view;

        //Ereignisse
        public event Action FragmentWettbewerbeAuswahlAngefordert;
        /// <summary>
        /// Events stay null until the presenter subscribes. Every raise uses ?., so an unsubscribed
        /// event is ignored.
        /// </summary>
        public event Action FragmentAdministratorAnmeldungAngefordert;
        public event Action FragmentInitialisiert;
        public event Action FragmentRegionenAuswahlAngefordert;
        public event Action AnwendungBeendenAngefordert;

        //Standart-Methoden

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this, Android does not call OnCreateOptionsMenu or OnOptionsItemSelected for
            // this fragment.
            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // The shared menu resource, also used by the contest form.
            inflater.Inflate(Resource.Menu.menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.fragment_anmeldung, container, false);
            // Handlers are attached each time the view is inflated, and each click only forwards
            // to the presenter.
            _view.FindViewById<Button>(Resource.Id.buttonAdministrator).Click += (s, e) => FragmentAdministratorAnmeldungAngefordert?.Invoke();
            _view.FindViewById<Button>(Resource.Id.buttonWettbewerbe).Click += (s, e) => FragmentWettbewerbeAuswahlAngefordert?.Invoke();

            // Raised after both buttons are wired and before the view is returned.
            FragmentInitialisiert?.Invoke();

            return _view;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Returns true for every item, including unmatched ones, so the selection always
            // counts as handled here.
            base.OnOptionsItemSelected(item);
            switch (item.ItemId)
            {
                case Resource.Id.menu_return:
                    FragmentRegionenAuswahlAngefordert?.Invoke();
                    break;

                case Resource.Id.menu_info:
                    DialogInfoAnzeigen();
                    break;

                case Resource.Id.menu_exit:
                    AnwendungBeendenAngefordert?.Invoke();
                    break;
            }
            return true;
        }
    }
}

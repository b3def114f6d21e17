/*
 * Edits the contest server of a region: a radio choice between central and regional server, a web
 * service URL and an FTP folder. The Aktiviere, Deaktiviere and Setze methods only push state into
 * the views, each posted to the UI thread, while the GebeAngabe methods read the current input
 * back synchronously. User actions leave as events: each radio click, the save button and the
 * return item. A listener can therefore answer a radio click by enabling or disabling the text
 * fields, and read the values back on save. Views are looked up before FragmentInitialisiert is
 * raised, so every call works from that event on.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Droid.Views
{
    /// <summary>
    /// Contest server of the active region: central or regional, a regional one with web service
    /// URL and FTP folder. The settings come from the server, so the presenter's calls may come
    /// from a background thread.
    /// </summary>
    public class FragmentWettbewerbsserverAdministrieren : StandardFragment, IViewWettbewerbsserverAdministrieren
    {
        public FragmentWettbewerbsserverAdministrieren() : base(typeof(FragmentWettbewerbsserverAdministrieren).Name)
        {
        }

        //Variablen
        Button _buttonSpeichern;
        EditText _editTextFTPVerzeichnis;
        EditText _editTextWebserviceURL;
        RadioButton _radioButtonRegionalServer;
        RadioButton _radioButtonZentralServer;
        TextView _textViewRegion;
        View _view;

        //Ereignisse
        public event Action FragmentAdministratorAngefordert;
        public event Action FragmentInitialisiert;
        public event Action RegionalserverGesetzt;
        public event Action UebernehmeWettbewerbsserverDatenAngefordert;
        public event Action ZentralserverGesetzt;

        //Standart-Methoden

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu, menu);
            // This view has no exit event.
            menu.FindItem(Resource.Id.menu_exit).SetVisible(false);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // With attachToRoot set to false, the fragment manager adds the returned view to
            // container itself.
            _view = inflater.Inflate(Resource.Layout.fragment_wettbewerbsserver_administrieren, container, false);

            _textViewRegion = _view.FindViewById<TextView>(Resource.Id.textViewRegion);

            // Click, not CheckedChange: only the user's choice is reported, not the setting by
            // AktiviereZentralServer/AktiviereRegionalServer.
            _radioButtonZentralServer = _view.FindViewById<RadioButton>(Resource.Id.radioButtonZentralServer);
            _radioButtonZentralServer.Click += (s, e) => ZentralserverGesetzt?.Invoke();
            _radioButtonRegionalServer = _view.FindViewById<RadioButton>(Resource.Id.radioButtonRegionalServer);
            _radioButtonRegionalServer.Click += (s, e) => RegionalserverGesetzt?.Invoke();

            _editTextWebserviceURL = _view.FindViewById<EditText>(Resource.Id.editTextWebserviceURL);
            _editTextFTPVerzeichnis = _view.FindViewById<EditText>(Resource.Id.editTextFTPVerzeichnis);

            _buttonSpeichern = _view.FindViewById<Button>(Resource.Id.buttonSpeichern);
            // Save only raises the event and passes no values along; the listener fetches them
            // through GebeAngabeServer, GebeAngabeURL and GebeAngabeFTPVerzeichnis.
            _buttonSpeichern.Click += (s, e) => UebernehmeWettbewerbsserverDatenAngefordert?.Invoke();

            FragmentInitialisiert?.Invoke();

            return _view;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            base.OnOptionsItemSelected(item);
            switch (item.ItemId)
            {
                case Resource.Id.menu_return:
                    // Called before the event, while this view and its focused EditText are still
                    // shown.
                    TastaturFuerFokusiertesEditTextSchliessen();
                    FragmentAdministratorAngefordert?.Invoke();
                    break;

                case Resource.Id.menu_info:
                    DialogInfoAnzeigen();
                    break;
            }
            // There is no exit case because that item is hidden; every item still reports true as
            // handled.
            return true;
        }

        //public methods

        public void ZeigeRegion(String region)
        {
            Activity.RunOnUiThread(() =>
            {
                _textViewRegion.Text = region;
            });
        }

        public void AktiviereZentralServer()
        {
            Activity.RunOnUiThread(() =>
            {
                // Both buttons are set explicitly, so exactly one is checked whether or not the
                // layout groups them.
                _radioButtonZentralServer.Checked = true;
                _radioButtonRegionalServer.Checked = false;
            });
        }

        public void AktiviereRegionalServer()
        {
            Activity.RunOnUiThread(() =>
            {
                _radioButtonRegionalServer.Checked = true;
                _radioButtonZentralServer.Checked = false;
            });
        }

        public void SetzeWebserviceURL(String webServiceURL)
        {
            Activity.RunOnUiThread(() =>
            {
                _editTextWebserviceURL.Text = webServiceURL;
            });
        }

        public void SetzeFTPVerzeichnis(String ftpVerzeichnis)
        {
            Activity.RunOnUiThread(() =>
            {
                _editTextFTPVerzeichnis.Text = ftpVerzeichnis;
            });
        }

        public void AktiviereTextURL()
        {
            // Setting Enabled to false only greys the field out; its Text stays and is still
            // returned by GebeAngabeURL.
            Activity.RunOnUiThread(() => _editTextWebserviceURL.Enabled = true);
        }

        public void DeaktiviereTextURL()
        {
            Activity.RunOnUiThread(() => _editTextWebserviceURL.Enabled = false);
        }

        public void AktiviereTextVerzeichnis()
        {
            Activity.RunOnUiThread(() => _editTextFTPVerzeichnis.Enabled = true);
        }

        public void DeaktiviereTextVerzeichnis()
        {
            Activity.RunOnUiThread(() => _editTextFTPVerzeichnis.Enabled = false);
        }

        /// <summary>
        /// true: central server, false: regional server (the presenter stores it as
        /// Region.ZentralServer).
        /// </summary>
        public Boolean GebeAngabeServer()
        {
            // Reads the central button only, so false also results when neither button is checked,
            // for example before any Aktiviere call.
            return _radioButtonZentralServer.Checked;
        }

        public String GebeAngabeURL()
        {
            // Read directly rather than posted, since a posted action could not return the value.
            // The text is returned as typed, without trimming or checks.
            return _editTextWebserviceURL.Text;
        }

        public String GebeAngabeFTPVerzeichnis()
        {
            // The value is also returned when the field is disabled, so the caller decides whether
            // the folder matters for a central server.
            return _editTextFTPVerzeichnis.Text;
        }
    }
}

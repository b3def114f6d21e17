/*
 * Binds a list of Wettbewerb entries to an administration list, one row per contest with name,
 * place, date and breed, each with an options button that opens a popup menu. Which entries the
 * menu offers depends on the contest's Angefangen and Abgeschlossen flags and, for changing a
 * finished contest, on its date. The chosen entry is passed out through OnPopupActionSelected with
 * the contest and the menu item id, leaving the action itself to the subscriber.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Droid.Views.Adapters
{
    public class ListAdapterFuerWettbewerbeadministrierung : BaseAdapter
    {
        #region Definitionen
        private Activity _context;
        private List<Wettbewerb> _wettbewerbe;

        /// <summary>
        /// Raised with the row's contest and the ItemId of the chosen entry, such as
        /// Resource.Id.action_wettbewerb_loeschen.
        /// </summary>
        public event Action<Wettbewerb, int> OnPopupActionSelected;
        #endregion

        #region Konstruktoren
        public ListAdapterFuerWettbewerbeadministrierung(Activity context, List<Wettbewerb> wettbewerbe)
        {
            _context = context;
            _wettbewerbe = wettbewerbe;
        }
        #endregion

        #region Eigenschaften
        public override int Count
        {
            get
            {
                return _wettbewerbe.Count;
            }
        }

        public List<Wettbewerb> Wettbewerbe
        {
            get
            {
                return _wettbewerbe;
            }
        }
        #endregion

        #region öffentliche Methoden
        public override Java.Lang.Object GetItem(int position)
        {
            throw new NotImplementedException();
        }

        public override long GetItemId(int position)
        {
            // The id is the row position, not a contest key.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Wettbewerb wettbewerb = _wettbewerbe[position];

            View view = convertView;

            // A fresh row is inflated on every call, replacing convertView, so each row gets
            // exactly one click handler.
            view = _context.LayoutInflater.Inflate(Resource.Layout.ListWettbewerbadministrierungItem, null);

            TextView name = view.FindViewById<TextView>(Resource.Id.textViewNameTeilnehmer);
            TextView ort = view.FindViewById<TextView>(Resource.Id.textViewWettbewerbOrt);
            TextView datum = view.FindViewById<TextView>(Resource.Id.textViewWettbewerbDatum);
            TextView rasse = view.FindViewById<TextView>(Resource.Id.textViewWettbewerbRasse);
            ImageButton imageButtonOptions = view.FindViewById<ImageButton>(Resource.Id.imageButtonOptions);

            name.Text = wettbewerb.Name;
            ort.Text = wettbewerb.Ort;
            datum.Text = wettbewerb.Datum.ToString("dd.MM.yyyy HH:mm");
            rasse.Text = RassenAttributZugriff.RassenAttributeByIdHolen(wettbewerb.Rasse).Name;

            imageButtonOptions.Focusable = false;
            // The button is shown on every row; the menu's contents, not the button, vary with the
            // contest's state.
            imageButtonOptions.Visibility = ViewStates.Visible;

            // The menu is rebuilt on each click, so it reflects the contest's flags and the
            // current time at the moment of the click.
            imageButtonOptions.Click += (s, e) =>
                {
                    PopupMenu popUp = new PopupMenu(_context, imageButtonOptions);

                    popUp.MenuInflater.Inflate(Resource.Menu.popupmenu_wettbewerb, popUp.Menu);

                    var menuItemWettbewerbAnsehen = popUp.Menu.FindItem(Resource.Id.action_wettbewerb_ansehen);
                    var menuItemWettbewerbAendern = popUp.Menu.FindItem(Resource.Id.action_wettbewerb_aktualisieren);
                    var menuItemWettbewerbLoeschen = popUp.Menu.FindItem(Resource.Id.action_wettbewerb_loeschen);
                    var menuItemWettbewerbsfreigabeAufheben = popUp.Menu.FindItem(Resource.Id.action_wettbewerb_server_freigabe_aufheben);

                    // A contest that is running (started but not finished) can only be viewed;
                    // changing, deleting and withdrawing the release are hidden.
                    if ((wettbewerb != null) && ((wettbewerb.Angefangen) && (!wettbewerb.Abgeschlossen)))
                    {
                        menuItemWettbewerbAnsehen.SetVisible(true);
                        menuItemWettbewerbAendern.SetVisible(false);
                        menuItemWettbewerbLoeschen.SetVisible(false);
                        menuItemWettbewerbsfreigabeAufheben.SetVisible(false);
                    }
                    else
                    {
                        // Viewing is offered in every state.
                        menuItemWettbewerbAnsehen.SetVisible(true);
                        // Reaching this branch with Angefangen true means Abgeschlossen is also
                        // true, since a running contest took the first branch; deleting is never
                        // offered once a contest has started.
                        if (wettbewerb.Angefangen)
                        {
                            // A finished contest can be changed only if its date lies before the
                            // current time; one dated later than now shows no change entry.
                            if ((wettbewerb.Datum < DateTime.Now) && (wettbewerb.Abgeschlossen))
                            {
                                menuItemWettbewerbAendern.SetVisible(true);
                            }
                            else
                            {
                                menuItemWettbewerbAendern.SetVisible(false);
                            }
                            menuItemWettbewerbLoeschen.SetVisible(false);
                            if (wettbewerb.Abgeschlossen)
                            {
                                // Only a finished contest's release can be withdrawn.
                                menuItemWettbewerbsfreigabeAufheben.SetVisible(true);
                            }
                            else
                            {
                                menuItemWettbewerbsfreigabeAufheben.SetVisible(false);
                            }
                        }
                        else
                        {
                            // A contest that has not started can be changed or deleted; it has
                            // no release to withdraw.
                            menuItemWettbewerbAendern.SetVisible(true);
                            // This also applies when Abgeschlossen is set without Angefangen,
                            // since only Angefangen is tested here.
                            menuItemWettbewerbLoeschen.SetVisible(true);
                            menuItemWettbewerbsfreigabeAufheben.SetVisible(false);
                        }
                    }

                    // The handler belongs to this popup only, so each choice raises the event once
                    // with this row's contest.
                    popUp.MenuItemClick += (s1, e1) =>
                    {
                        // Without subscribers the choice is dropped.
                        if (OnPopupActionSelected != null)
                        {
                            OnPopupActionSelected(wettbewerb, e1.Item.ItemId);
                        }
                    };

                    popUp.Show();
                };

            // Even positions get grey and odd ones white.
            int id = position % 2 == 0 ? Resource.Drawable.listitemgrey : Resource.Drawable.listitemwhite;
            view.SetBackgroundResource(id);

            // The tag carries the contest name, not a key.
            view.Tag = wettbewerb.Name;

            return view;
        }
        #endregion
    }
}

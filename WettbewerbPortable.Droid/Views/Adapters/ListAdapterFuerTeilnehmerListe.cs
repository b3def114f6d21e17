/*
 * Binds a list of Teilnehmer entities to an Android list, one row per participant with type, name,
 * judging status and count deviations, plus an options button that opens a popup menu. Whether the
 * contest is finished is fixed at construction and, together with each participant's type and
 * status, decides whether the button shows and which menu entries appear. A chosen menu entry is
 * passed out through OnPopupActionSelected with the participant and the menu item id, so the
 * hosting screen performs the action.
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
    public class ListAdapterFuerTeilnehmerListe : BaseAdapter
    {
        #region Definitionen
        private Activity _context;
        private List<Teilnehmer> _teilnehmerListe;
        private bool _wettbewerbAbgeschlossen;

        /// <summary>
        /// Raised with the row's participant and the ItemId of the chosen menu entry, such as
        /// Resource.Id.classifyAnimal; subscribers compare against those ids.
        /// </summary>
        public event Action<Teilnehmer, int> OnPopupActionSelected;
        #endregion

        #region Konstruktoren
        public ListAdapterFuerTeilnehmerListe(Activity context, List<Teilnehmer> teilnehmerListe, bool wettbewerbAbgeschlossen)
        {
            _context = context;
            _teilnehmerListe = teilnehmerListe;
            _wettbewerbAbgeschlossen = wettbewerbAbgeschlossen;
        }
        #endregion

        #region Eigenschaften
        public override int Count
        {
            get
            {
                return _teilnehmerListe.Count;
            }
        }

        public List<Teilnehmer> TeilnehmerListe
        {
            get
            {
                return _teilnehmerListe;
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
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Teilnehmer teilnehmerItem = _teilnehmerListe[position];

            View view = convertView;

            // A fresh row is inflated on every call, replacing convertView, so each row starts
            // from the layout's defaults and gets exactly one click handler.
            view = _context.LayoutInflater.Inflate(Resource.Layout.ListTeilnehmerItem, null);

            TextView teilnehmerArt = view.FindViewById<TextView>(Resource.Id.TextViewListTeilnehmerArt);
            TextView textViewNameTeilnehmer = view.FindViewById<TextView>(Resource.Id.textViewNameTeilnehmer);
            TextView bewertungsstatus = view.FindViewById<TextView>(Resource.Id.TextViewListBewertungstatus);
            TextView zaehlabweichungen = view.FindViewById<TextView>(Resource.Id.TextViewListZaehlabweichung);
            ImageButton imageButtonOptions = view.FindViewById<ImageButton>(Resource.Id.imageButtonOptions);

            // The stored type and status are integer ids, turned into a short label and a name by
            // the lookup helpers.
            teilnehmerArt.Text = TeilnehmerArtAttributeZugriff.TeilnehmerArtAttributeByIdHolen(teilnehmerItem.TeilnehmerArt).Kurz;
            textViewNameTeilnehmer.Text = string.Format("{0} {1}", teilnehmerItem.Vorname, teilnehmerItem.Nachname);
            bewertungsstatus.Text = BewertungsstatusAttributeZugriff.BewertungsstatusAttributeByIdHolen(teilnehmerItem.Bewertungsstatus).Name;
            // A sum of zero or less leaves the field empty, so only rows with deviations show a
            // number.
            zaehlabweichungen.Text = teilnehmerItem.SummeAllerAbweichungen>0 ? teilnehmerItem.SummeAllerAbweichungen.ToString() : string.Empty;

            // Keeping the button unfocusable lets the row itself still take list clicks.
            imageButtonOptions.Focusable = false;

            // The options button stays visible for the demo participant and for entries still to be
            // judged while the contest is open; every other row hides it.
            if (teilnehmerItem?.TeilnehmerArt != (int)TeilnehmerArt.Demo)
            {
                // For any participant other than the demo one, the button hides unless the status
                // is ImWettbewerb and the contest is open; the code never sets it visible, so the
                // layout's default must show it.
                if ((teilnehmerItem?.Bewertungsstatus != (int)Bewertungsstatus.ImWettbewerb) || (teilnehmerItem?.Bewertungsstatus == (int)Bewertungsstatus.ImWettbewerb && _wettbewerbAbgeschlossen))
                {
                    imageButtonOptions.Visibility = ViewStates.Invisible;
                }
            }

            // The handler captures this row's participant, so the menu and the raised event always
            // refer to it.
            imageButtonOptions.Click += (s, e) =>
                {
                    PopupMenu popUp = new PopupMenu(_context, imageButtonOptions);
                    popUp.MenuInflater.Inflate(Resource.Menu.popupmenu_teilnehmer, popUp.Menu);

                    var menuItemClassifizieren = popUp.Menu.FindItem(Resource.Id.classifyAnimal);
                    var menuItemEntfernen = popUp.Menu.FindItem(Resource.Id.removeTeilnehmer);
                    var menuItemLoeschen = popUp.Menu.FindItem(Resource.Id.deleteTeilnehmer);

                    // Classify and remove are offered only for a participant still in the contest
                    // while the contest is open.
                    if ((teilnehmerItem?.Bewertungsstatus == (int)Bewertungsstatus.ImWettbewerb) && (!_wettbewerbAbgeschlossen))
                    {
                        menuItemClassifizieren.SetVisible(true);
                        menuItemEntfernen.SetVisible(true);
                    }
                    else
                    {
                        menuItemClassifizieren.SetVisible(false);
                        menuItemEntfernen.SetVisible(false);
                    }
                    // For the demo participant, only delete (reset) is shown, overriding the
                    // visibility set above. Delete is never shown for any other type.
                    if (teilnehmerItem?.TeilnehmerArt == (int)TeilnehmerArt.Demo)
                    {
                        menuItemLoeschen.SetVisible(true);
                        menuItemClassifizieren.SetVisible(false);
                        menuItemEntfernen.SetVisible(false);
                    }
                    else
                    {
                        menuItemLoeschen.SetVisible(false);
                    }

                    // The handler is attached to this popup only, so each open menu raises the
                    // event once for the clicked entry.
                    popUp.MenuItemClick += (s1, e1) =>
                        {
                            // Without subscribers the menu choice is dropped.
                            if (OnPopupActionSelected != null)
                            {
                                OnPopupActionSelected(teilnehmerItem, e1.Item.ItemId);
                            }
                        };

                    popUp.Show();
                };

            // The tag carries the participant's Id, unlike the position-based GetItemId.
            view.Tag = teilnehmerItem.Id;

            int id = position % 2 == 0 ? Resource.Drawable.listitemgrey : Resource.Drawable.listitemwhite;
            view.SetBackgroundResource(id);

            return view;
        }
        #endregion
    }
}

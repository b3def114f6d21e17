/*
 * Binds a list of Wettbewerb entries to a read-only Android list, one row per contest showing
 * name, place, date and breed, on alternating grey and white backgrounds; unlike the
 * administration adapter it offers no options menu.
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
    public class ListAdapterFuerWettbewerbeTeilnehmer : BaseAdapter
    {
        #region Definitionen
        private Activity _context;
        private List<Wettbewerb> _wettbewerbe;

        #endregion

        #region Konstruktoren
        public ListAdapterFuerWettbewerbeTeilnehmer(Activity context, List<Wettbewerb> wettbewerbe)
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

        /// <summary>
        /// The id is the row position, so it does not identify a contest once the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Wettbewerb item = _wettbewerbe[position];

            // A new row is inflated on every call; convertView is not reused.
            View view = _context.LayoutInflater.Inflate(Resource.Layout.ListWettbewerbTeilnehmerItem, null);

            TextView name = view.FindViewById<TextView>(Resource.Id.textViewNameTeilnehmer);
            TextView ort = view.FindViewById<TextView>(Resource.Id.textViewWettbewerbOrt);
            TextView datum = view.FindViewById<TextView>(Resource.Id.textViewWettbewerbDatum);
            TextView rasse = view.FindViewById<TextView>(Resource.Id.textViewWettbewerbRasse);

            name.Text = item.Name;
            ort.Text = item.Ort;
            // Shown as day.month.year with a 24-hour hours:minutes time.
            datum.Text = item.Datum.ToString("dd.MM.yyyy HH:mm");
            // Rasse is stored as an id and turned into the breed name by the lookup helper.
            rasse.Text = RassenAttributZugriff.RassenAttributeByIdHolen(item.Rasse).Name;

            // The tag carries the contest name, so two contests with the same name cannot be told
            // apart by tag.
            view.Tag = item.Name;

            int id = position % 2 == 0 ? Resource.Drawable.listitemgrey : Resource.Drawable.listitemwhite;
            view.SetBackgroundResource(id);

            return view;
        }
        #endregion
    }
}

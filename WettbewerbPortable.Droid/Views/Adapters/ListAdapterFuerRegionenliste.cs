/*
 * Binds a list of Region entities to an Android list, inflating one row per entry that shows the
 * region's name and number on alternating grey and white backgrounds. The adapter holds the
 * caller's list object itself, so Count and GetView follow later changes to it once the list view
 * refreshes.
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
    public class ListAdapterFuerRegionenliste : BaseAdapter
    {
        #region Definitionen
        private Activity _context;
        private List<Region> _regionenListe;
        #endregion

        #region Konstruktoren
        public ListAdapterFuerRegionenliste(Activity context, List<Region> regionenListe)
        {
            _context = context;
            _regionenListe = regionenListe;
        }
        #endregion

        #region Eigenschaften
        public override int Count
        {
            get
            {
                return RegionenListe.Count;
            }
        }

        public List<Region> RegionenListe
        {
            get
            {
                return _regionenListe;
            }
        }

        /// <summary>
        /// Returns the same list object as RegionenListe.
        /// </summary>
        public List<Region> TeilnehmerListe
        {
            get
            {
                return RegionenListe;
            }
        }
        #endregion

        #region öffentliche Methoden
        public override Java.Lang.Object GetItem(int position)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The id is the row position, not a region key, so ids move when entries are inserted or
        /// removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Region regionItem = RegionenListe[position];

            // A new row is inflated on every call; convertView is not reused.
            View view = _context.LayoutInflater.Inflate(Resource.Layout.ListRegionenItem, null);
            TextView name = view.FindViewById<TextView>(Resource.Id.textViewText);
            TextView nummer = view.FindViewById<TextView>(Resource.Id.textViewNummer);

            name.Text = regionItem.Name;
            nummer.Text = regionItem.Nummer.ToString();

            // The tag carries the region number, letting code that holds the row view find which
            // region it shows.
            view.Tag = regionItem.Nummer;

            // Even positions get grey and odd ones white: rows 0, 1, 2 come out grey, white, grey.
            int id = position % 2 == 0 ? Resource.Drawable.listitemgrey : Resource.Drawable.listitemwhite;
            view.SetBackgroundResource(id);

            return view;
        }
        #endregion
    }
}

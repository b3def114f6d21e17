/*
 * Binds a list of Tierbewertung entries to an Android list, one row per animal with its number and
 * a line of its part scores and overall score, on alternating grey and white backgrounds.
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
    public class ListAdapterFuerTierListe : BaseAdapter
    {
        #region Definitionen
        private Activity _context;
        private List<Tierbewertung> _tierListe;
        #endregion

        #region Konstruktoren
        public ListAdapterFuerTierListe(Activity context, List<Tierbewertung> tierListe)
        {
            _context = context;
            _tierListe = tierListe;
        }
        #endregion

        #region Eigenschaften
        public override int Count
        {
            get
            {
                return _tierListe.Count;
            }
        }

        public List<Tierbewertung> Tierbewertungen
        {
            get
            {
                return _tierListe;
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
            Tierbewertung item = _tierListe[position];

            View view = convertView;
            // A fresh row is inflated on every call, replacing convertView.
            view = _context.LayoutInflater.Inflate(Resource.Layout.ListTierItem, null);
            TextView textViewTier = view.FindViewById<TextView>(Resource.Id.textViewTier);
            textViewTier.Text = string.Format("Tier {0}", item.Tiernummer);
            // The score line goes into the TextView with id textViewDate.
            TextView textViewBewertung = view.FindViewById<TextView>(Resource.Id.textViewDate);
            // Any score of zero or less shows as an empty slot, so an animal with no scores yet
            // reads "Bewertung  /  /  /   = ".
            string milchtyp = item.GesamtMilchtyp>0 ? item.GesamtMilchtyp.ToString() : "";
            string euter = item.GesamtEuter > 0 ? item.GesamtEuter.ToString() : "";
            string fundament = item.GesamtFundament > 0 ? item.GesamtFundament.ToString() : "";
            string koerper = item.GesamtKoerper > 0 ? item.GesamtKoerper.ToString() : "";
            string note = item.Gesamtnote > 0 ? item.Gesamtnote.ToString() : "";
            // The slots run milk type, body, foundation, udder, then overall note, not the order
            // the strings are built in; with only GesamtMilchtyp 85 set the line is "Bewertung 85
            // /  /  /   = ".
            textViewBewertung.Text = string.Format("Bewertung {0} / {1} / {2} / {3}  = {4}", milchtyp, koerper, fundament, euter, note);
            // The tag carries the animal number; backgrounds alternate grey on even and white on
            // odd positions.
            view.Tag = item.Tiernummer;
            int id = position % 2 == 0 ? Resource.Drawable.listitemgrey : Resource.Drawable.listitemwhite;

            view.SetBackgroundResource(id);

            return view;
        }
        #endregion
    }
}

/*
 * Renders each ListViewRow as a horizontal LinearLayout with one single-line TextView per item,
 * and sizes each cell by the Weight of the column at the same index. GetView either builds a fresh
 * row layout or, when it is handed a recycled view, rewrites that view's texts and background.
 * Rows alternate between two bordered backgrounds by even or odd position. The constructor loads
 * the row height and cell margin from resources into static fields, which every instance shares.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Java.Lang;
using WettbewerbPortable.Core.Model.Helper;

namespace WettbewerbPortable.Droid.Views.Helper
{
	public class SimpleListViewAdpater : BaseAdapter
	{
		/// <summary>
		/// Passed as the style resource id to SetTextAppearance for every cell that gets created.
		/// </summary>
		private const int TEXT_APPEARANCE_STYLE = 16974257;

		private Context _context;
		private List<ListViewRow> _listOfRows;
		private List<ListViewColumnItem> _columnItems;
		private int _selectedRow;

		/// <summary>
		/// These statics are overwritten by each constructor call, so all adapters use the values
		/// read by the most recently constructed one.
		/// </summary>
		private static float SCREEN_DENSITY;
		private static int MARGIN_CELL;
		private static int HEIGHT_ROW;

		public SimpleListViewAdpater (Context context, List<ListViewRow> listOfRows, List<ListViewColumnItem> header)
		{

			_context = context;
			ListOfRows = listOfRows;
			_columnItems = header;

			SCREEN_DENSITY = _context.Resources.DisplayMetrics.Density;

			HEIGHT_ROW = (int)_context.Resources.GetDimension(Resource.Dimension.generic_Height_Row);
			MARGIN_CELL = (int)_context.Resources.GetDimension(Resource.Dimension.generic_margin_cell);

		}

		#region Properties

		/// <summary>
		/// Reads ListOfRows directly, so the row list must be non-null before the list view asks
		/// for a count.
		/// </summary>
		public override int Count
		{
			get
			{
				return ListOfRows.Count;

			}
		}

		public int SelectedRow
		{
			get
			{
				return _selectedRow;
			}
			set
			{
				_selectedRow = value;
			}

		}
		public List<ListViewRow> ListOfRows
		{
			get
			{
				return _listOfRows;
			}
			set
			{
				_listOfRows = value;
			}

		}
		#endregion

		/// <summary>
		/// This always throws, so row data must be read from ListOfRows rather than through the
		/// adapter.
		/// </summary>
		public override Java.Lang.Object GetItem(int position)
		{
			//For simplicity we will not implement this method
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// The id is simply the position, so ids are not stable if ListOfRows is reordered.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}



		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			LinearLayout listItemLayout;

			// A recycled view came from an earlier GetView call, so its cells already exist and
			// only their content needs changing.
			if (convertView != null)
			{
				listItemLayout = convertView as LinearLayout;
				RecycleListViewRowLayout(listItemLayout, position);
			}
			else
			{
				listItemLayout = new LinearLayout(_context);
				CreateListViewRowLayout(listItemLayout, position);
			}

			return listItemLayout;
		}

		/// <summary>
		/// Update textfield and background within view.
		/// Used to safe memory in ListViews
		/// </summary>
		/// <param name="listItemLayout"></param>
		/// <param name="position"></param>
		private void RecycleListViewRowLayout(LinearLayout listItemLayout, int position)
		{
			var row = ListOfRows[position];

			// The loop runs over the columns rather than the row's items, because the number of
			// children was fixed when the view was first created for some other row.
			var numCells = _columnItems.Count;

			// update the Textviews
			for (var i = 0; i < numCells; i++)
			{
				// Children are matched to columns by index, so cell i must be the TextView built
				// for column i; a recycled row with fewer children yields null and that column is
				// skipped, and a cell beyond this row's items is emptied.
				var child = listItemLayout.GetChildAt(i);

				if (child == null)
				{
					continue;
				}

				// Exact type checks are used, so plain Views and any TextView subclasses are left
				// untouched.
				if (!(child.GetType() == typeof(View)))
				{

					if (child.GetType() == typeof(TextView))
					{
						(child as TextView).Text = i < row.ListOfItems.Count ? row.ListOfItems[i] : "";
					}
				}
			}

			// Positions 0, 2, 4 get the first drawable and 1, 3, 5 get the second, giving
			// alternating row backgrounds.
			var drawableResourceId = position % 2 == 0 ? Resource.Drawable.stundenplan_list_weiss_border_row_small : Resource.Drawable.stundenplan_listrow_schwarz_border_small;

			listItemLayout.SetBackgroundResource(drawableResourceId);
		}
		/// <summary>
		/// Method initial creates the ListViewRows with the right dimensions and placement of these rows
		/// </summary>
		/// <param name="listItemLayout"></param>
		/// <param name="position"></param>
		private void CreateListViewRowLayout(LinearLayout listItemLayout, int position)
		{
			var row = ListOfRows[position];

			listItemLayout.LayoutParameters = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, HEIGHT_ROW);
			// Blocking descendant focus lets the row itself, not its TextViews, receive clicks and
			// selection.
			listItemLayout.DescendantFocusability = DescendantFocusability.BlockDescendants;
			int cellcount = 0;

			foreach (var item in ListOfRows[position].ListOfItems)
			{
				var textView = new TextView(_context);

				textView.Text = item;

				textView.SetTextAppearance(_context, TEXT_APPEARANCE_STYLE);

				// A zero width with a weight shares out the free width, so column weights 1 and 2
				// give the cells one third and two thirds of it.
				var textLayout = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent, _columnItems[cellcount].Weight);


				textLayout.SetMargins(MARGIN_CELL, 0, MARGIN_CELL, 0);
				textView.LayoutParameters = textLayout;
				textView.SetSingleLine(true);

				listItemLayout.AddView(textView);
				cellcount++;
			}

			var drawableResourceId = position % 2 == 0 ? Resource.Drawable.stundenplan_list_weiss_border_row_small : Resource.Drawable.stundenplan_listrow_schwarz_border_small;

			listItemLayout.SetBackgroundResource(drawableResourceId);
		}

		/// <summary>
		/// Sets one text color on every EditText or TextView child, matched by exact type, with
		/// EditText checked first.
		/// </summary>
		private void ChangeTextColorForAllChildsOfGroupedView(LinearLayout listItemLayout, Color textColorToHighlightRow)
		{
			for (var i = 0; i < listItemLayout.ChildCount; i++)
			{
				var child = listItemLayout.GetChildAt(i);

				if (child.GetType() == typeof(EditText))
				{
					(child as EditText).SetTextColor(textColorToHighlightRow);
				}
				else if (child.GetType() == typeof(TextView))
				{
					(child as TextView).SetTextColor(textColorToHighlightRow);
				}
			}
		}
	}
}

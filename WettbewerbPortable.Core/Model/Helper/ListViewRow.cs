/*
 * Pairs a row tag with the row's cell texts; the constructor stores the given list reference
 * itself.
 */
using System.Collections.Generic;

namespace WettbewerbPortable.Core.Model.Helper
{
    public class ListViewRow
    {
        public ListViewRow(int rowTag, List<string> listOfItems)
        {
            RowTag = rowTag;
            ListOfItems = listOfItems;
        }
        public int RowTag { get; set; }
        public List<string> ListOfItems { get; set; }
    }
}

/*
 * Holds a list-view column's tag, weight and title, all set through the constructor and writable
 * afterwards.
 */
namespace WettbewerbPortable.Core.Model.Helper
{
    public class ListViewColumnItem
    {
        public ListViewColumnItem(int tag, int weight, string title)
        {
            HeaderTag = tag;
            Weight = weight;
            Title = title;
        }
        public int HeaderTag { get; set; }
        public int Weight { get; set; }
        public string Title { get; set; }
    }
}

/*
 * Compares ListView items by the text of one column for sorting, ignoring case, in the direction
 * set by Order.
 */
using System.Collections;
using System.Windows.Forms;
namespace Pozadi_z_webky
{
    public class RazeniLV: IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;
        // Konstruktor -- prednastaveno je filtrovani podle 1.(!) sloupce lv
        public RazeniLV()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;
            // SortColumn must be below the subitem count of both items, and both objects must be
            // ListViewItems, or this throws.
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            // For "abc" against "ABD" the result is negative; Descending flips it to positive, and
            // None returns 0, so all items compare as equal.
            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                return 0;
            }
        }
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}

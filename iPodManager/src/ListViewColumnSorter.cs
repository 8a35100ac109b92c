using System;
using System.Collections;
using System.Windows.Forms;

namespace iPod_Manager
{
    /// <summary>
    /// Orders list view rows by the text of one column, ignoring case. With Order None the rows
    /// keep the order they were added in.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn = 0;
        public SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            string textX = SortColumn < itemX.SubItems.Count ? itemX.SubItems[SortColumn].Text : "";
            string textY = SortColumn < itemY.SubItems.Count ? itemY.SubItems[SortColumn].Text : "";
            int result = String.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);
            return Order == SortOrder.Ascending ? result : -result;
        }
    }
}

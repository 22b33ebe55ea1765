/*
 * Compares two list rows by the text in column SortColumn, case-insensitively, so a list view can
 * sort with it. A row with too few subitems counts as empty text, Descending flips the sign, and
 * None makes every pair equal.
 */
using System.Collections;
using System.Windows.Forms;

namespace PikoMasterControl2_GUI
{
    /// <summary>
    /// Sorts the plant list by the text of one column; SortOrder.None keeps the order of insertion.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }

        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object i_oItemX, object i_oItemY)
        {
            ListViewItem lviItemX = (ListViewItem)i_oItemX;
            ListViewItem lviItemY = (ListViewItem)i_oItemY;
            string szTextX = SortColumn < lviItemX.SubItems.Count ? lviItemX.SubItems[SortColumn].Text : "";
            string szTextY = SortColumn < lviItemY.SubItems.Count ? lviItemY.SubItems[SortColumn].Text : "";
            // CaseInsensitiveComparer uses the current culture, so "apple" against "Banana" gives
            // a negative result.
            int nResult = new CaseInsensitiveComparer().Compare(szTextX, szTextY);

            if (Order == SortOrder.Ascending)
            {
                return nResult;
            }
            return Order == SortOrder.Descending ? -nResult : 0;
        }
    }
}

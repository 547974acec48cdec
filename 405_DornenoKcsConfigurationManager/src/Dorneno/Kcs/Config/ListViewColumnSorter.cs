namespace Dorneno.Kcs.Config
{
    // Implements the manual sorting of items by columns.
    public class ListViewColumnSorter : System.Collections.IComparer 
    {
        private int ColumnToSort;
        private System.Windows.Forms.SortOrder OrderOfSort;
        private System.Collections.CaseInsensitiveComparer ObjectCompare;

        // Class constructor.  Initializes various elements
        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = System.Windows.Forms.SortOrder.None;
            // The invariant culture keeps the sort order the same on every machine, whatever the
            // user's regional settings.
            ObjectCompare = new System.Collections.CaseInsensitiveComparer(System.Globalization.CultureInfo.InvariantCulture);
        }

        // This method return an integer that indicates whether x is less than, equal to, or greater than y.
        public int Compare(object x, object y)
        {
            // Both items must be ListViewItem and must have a subitem at SortColumn, otherwise the
            // cast or the index throws.
            int c;
            System.Windows.Forms.ListViewItem item;
            System.Windows.Forms.ListViewItem item2;
            item = (System.Windows.Forms.ListViewItem)x;
            item2 = (System.Windows.Forms.ListViewItem)y;

            // Compare given items
            c = ObjectCompare.Compare(item.SubItems[ColumnToSort].Text, item2.SubItems[ColumnToSort].Text);

            // Calculate correct return value based on object comparison
            if (OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return c;
            }
            else if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-c);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }

		// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0')
		public int SortColumn {
			// The value is not range-checked here; an index past the subitem count only fails
			// later, when Compare runs.
			set {
				ColumnToSort = value;
			}
			get {
				return ColumnToSort;
			}
		}

		// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending')
		public System.Windows.Forms.SortOrder Order {
			// With SortOrder.None, Compare returns 0 for every pair, so the items keep whatever
			// order the sort leaves them in.
			set {
				OrderOfSort = value;
			}
			get {
				return OrderOfSort;
			}
		}
		
	}
}

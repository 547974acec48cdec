// Stand-in for Aspose.Cells, which is not served here: sheet tables are kept as their area and
// style name; nothing is drawn.
using System.Collections.Generic;

namespace Aspose.Cells.Tables
{
    public enum TableStyleType { None, TableStyleMedium2 }

    public class ListObject
    {
        internal ListObject(CellArea area)
        {
            Area = area;
        }

        internal CellArea Area { get; }

        public TableStyleType TableStyleType { get; set; }
    }

    public class ListObjectCollection
    {
        private readonly List<ListObject> _tables = new List<ListObject>();

        public ListObject this[int index] => _tables[index];

        public int Add(int startRow, int startColumn, int endRow, int endColumn, bool hasHeaders)
        {
            _tables.Add(new ListObject(new CellArea { StartRow = startRow, StartColumn = startColumn, EndRow = endRow, EndColumn = endColumn }));
            return _tables.Count - 1;
        }
    }
}

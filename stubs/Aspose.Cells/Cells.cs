// Stand-in for Aspose.Cells, which is not served here: the cells of a sheet, kept by row and
// column in memory, with the imports, inserts and deletes that the project's code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Aspose.Cells
{
    public class Cells
    {
        private Dictionary<int, Dictionary<int, Cell>> _rows = new Dictionary<int, Dictionary<int, Cell>>();
        private readonly HashSet<int> _hiddenRows = new HashSet<int>();
        private readonly Dictionary<int, double> _rowHeights = new Dictionary<int, double>();
        private readonly Dictionary<int, double> _columnWidths = new Dictionary<int, double>();

        internal Cells(Worksheet worksheet)
        {
            Worksheet = worksheet;
        }

        internal Worksheet Worksheet { get; }

        public Cell this[int row, int column]
        {
            get
            {
                if (!_rows.TryGetValue(row, out Dictionary<int, Cell> cells))
                {
                    _rows[row] = cells = new Dictionary<int, Cell>();
                }
                if (!cells.TryGetValue(column, out Cell cell))
                {
                    cells[column] = cell = new Cell(this);
                }
                return cell;
            }
        }

        public Cell this[string cellName]
        {
            get
            {
                int[] index = CellsHelper.CellNameToIndex(cellName);
                return this[index[0], index[1]];
            }
        }

        public Range CreateRange(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            return new Range(this, firstRow, firstColumn, totalRows, totalColumns);
        }

        public Range CreateRange(string upperLeftCell, string lowerRightCell)
        {
            int[] first = CellsHelper.CellNameToIndex(upperLeftCell);
            int[] last = CellsHelper.CellNameToIndex(lowerRightCell);
            return CreateRange(first[0], first[1], last[0] - first[0] + 1, last[1] - first[1] + 1);
        }

        /// <summary>
        /// Writes the table from the given cell, with its column names in the first row when
        /// asked; returns the number of rows written.
        /// </summary>
        public int ImportData(DataTable table, int firstRow, int firstColumn, ImportTableOptions options)
        {
            int row = firstRow;
            if (options != null && options.IsFieldNameShown)
            {
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    this[row, firstColumn + c].PutValue(table.Columns[c].ColumnName);
                }
                row++;
            }
            foreach (DataRow dataRow in table.Rows)
            {
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    this[row, firstColumn + c].PutValue(dataRow[c] == DBNull.Value ? null : dataRow[c]);
                }
                row++;
            }
            return row - firstRow;
        }

        /// <summary>
        /// Writes the named properties of each object, one row an object, inserting the rows when
        /// asked; returns the number of rows written.
        /// </summary>
        public int ImportCustomObjects(ICollection list, string[] propertyNames, bool isPropertyNameShown, int firstRow, int firstColumn, int rowNumber, bool insertRows, string dateFormatString, bool convertStringToNumber)
        {
            List<object> objects = list.Cast<object>().Take(rowNumber).ToList();
            string[] names = propertyNames ?? objects.Select(o => o.GetType()).FirstOrDefault()?.GetProperties().Select(p => p.Name).ToArray() ?? new string[0];
            int rows = objects.Count + (isPropertyNameShown ? 1 : 0);
            if (insertRows)
            {
                InsertRows(firstRow, rows);
            }
            int row = firstRow;
            if (isPropertyNameShown)
            {
                for (int c = 0; c < names.Length; c++)
                {
                    this[row, firstColumn + c].PutValue(names[c]);
                }
                row++;
            }
            foreach (object o in objects)
            {
                for (int c = 0; c < names.Length; c++)
                {
                    object value = o.GetType().GetProperty(names[c])?.GetValue(o);
                    this[row, firstColumn + c].PutValue(value);
                }
                row++;
            }
            return rows;
        }

        public void InsertRows(int rowIndex, int totalRows)
        {
            _rows = _rows.ToDictionary(r => r.Key >= rowIndex ? r.Key + totalRows : r.Key, r => r.Value);
        }

        /// <summary>
        /// Empties the cells of the area; with ShiftType.Up the rows below it move up by its height
        /// in the area's columns. Other shifts are not used here and leave the area empty.
        /// </summary>
        public void DeleteRange(int startRow, int startColumn, int endRow, int endColumn, ShiftType shiftType)
        {
            int height = endRow - startRow + 1;
            foreach (int row in _rows.Keys.Where(r => r >= startRow).OrderBy(r => r).ToList())
            {
                for (int column = startColumn; column <= endColumn; column++)
                {
                    if (!_rows.TryGetValue(row, out Dictionary<int, Cell> cells) || !cells.TryGetValue(column, out Cell cell))
                    {
                        continue;
                    }
                    cells.Remove(column);
                    if (shiftType == ShiftType.Up && row > endRow)
                    {
                        if (!_rows.TryGetValue(row - height, out Dictionary<int, Cell> target))
                        {
                            _rows[row - height] = target = new Dictionary<int, Cell>();
                        }
                        target[column] = cell;
                    }
                }
            }
        }

        public void DeleteRow(int rowIndex)
        {
            _rows = _rows.Where(r => r.Key != rowIndex).ToDictionary(r => r.Key > rowIndex ? r.Key - 1 : r.Key, r => r.Value);
        }

        public void DeleteColumn(int columnIndex, bool updateReference)
        {
            foreach (int row in _rows.Keys.ToList())
            {
                _rows[row] = _rows[row].Where(c => c.Key != columnIndex).ToDictionary(c => c.Key > columnIndex ? c.Key - 1 : c.Key, c => c.Value);
            }
        }

        /// <summary>
        /// The last row holding a value in the column, or -1.
        /// </summary>
        public int GetLastDataRow(int column)
        {
            return _rows.Where(r => r.Value.TryGetValue(column, out Cell cell) && cell.Value != null).Select(r => r.Key).DefaultIfEmpty(-1).Max();
        }

        public void HideRow(int row)
        {
            _hiddenRows.Add(row);
        }

        public void SetRowHeight(int row, double height)
        {
            _rowHeights[row] = height;
        }

        public void SetColumnWidth(int column, double width)
        {
            _columnWidths[column] = width;
        }

        internal int[] PositionOf(Cell cell)
        {
            foreach (KeyValuePair<int, Dictionary<int, Cell>> row in _rows)
            {
                foreach (KeyValuePair<int, Cell> column in row.Value)
                {
                    if (column.Value == cell)
                    {
                        return new[] { row.Key, column.Key };
                    }
                }
            }
            throw new InvalidOperationException("The cell is not in this sheet.");
        }

        internal string ToText()
        {
            StringBuilder text = new StringBuilder();
            int lastRow = _rows.Where(r => r.Value.Values.Any(c => c.Value != null)).Select(r => r.Key).DefaultIfEmpty(-1).Max();
            for (int row = 0; row <= lastRow; row++)
            {
                Dictionary<int, Cell> cells = _rows.TryGetValue(row, out cells) ? cells : new Dictionary<int, Cell>();
                int lastColumn = cells.Where(c => c.Value.Value != null).Select(c => c.Key).DefaultIfEmpty(-1).Max();
                text.AppendLine(string.Join("\t", Enumerable.Range(0, lastColumn + 1).Select(c => cells.TryGetValue(c, out Cell cell) ? Convert.ToString(cell.Value) : string.Empty)));
            }
            return text.ToString();
        }
    }
}

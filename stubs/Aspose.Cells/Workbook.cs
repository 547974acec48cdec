// Stand-in for Aspose.Cells, which is not served here: workbooks hold cell values in memory and
// save them as tab-separated text whatever the format; loading reads no spreadsheet file, styles,
// tables and pivot tables are kept as plain values with no layout or calculation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Cells.Pivot;
using Aspose.Cells.Tables;

namespace Aspose.Cells
{
    public enum LoadFormat { Auto, Html, Xlsx }

    public enum SaveFormat { Xlsx, Excel97To2003, Pdf, Html, Xlsb, Xlsm, MHtml, Xps }

    public enum TextAlignmentType { General, Left, Center, Right, Justify }

    public enum ShiftType { None, Up, Left, Down, Right }

    public class StyleFlag
    {
        public bool All { get; set; }
    }

    public enum BorderType { TopBorder, BottomBorder, LeftBorder, RightBorder }

    public enum CellBorderType { None, Thin, Medium }

    public enum ConsolidationFunction { Sum, Count, Average }

    public enum PrintOrderType { DownThenOver, OverThenDown }

    public class LoadOptions
    {
        public LoadOptions(LoadFormat loadFormat)
        {
            LoadFormat = loadFormat;
        }

        public LoadFormat LoadFormat { get; }
    }

    public class HtmlLoadOptions : LoadOptions
    {
        public HtmlLoadOptions(LoadFormat loadFormat) : base(loadFormat)
        {
        }
    }

    public class SaveOptions
    {
        public SaveOptions(SaveFormat saveFormat)
        {
            SaveFormat = saveFormat;
        }

        public SaveFormat SaveFormat { get; }
    }

    public class XlsSaveOptions : SaveOptions
    {
        public XlsSaveOptions(SaveFormat saveFormat) : base(saveFormat)
        {
        }
    }

    public enum CalculationPrecisionStrategy { None, Round, Decimal }

    public class CalculationOptions
    {
        public bool IgnoreError { get; set; }

        public CalculationPrecisionStrategy PrecisionStrategy { get; set; }
    }

    public class ImportTableOptions
    {
        public bool IsFieldNameShown { get; set; }
    }

    public class Workbook : IDisposable
    {
        public Workbook()
        {
        }

        public Workbook(string file) : this(file, null)
        {
        }

        public Workbook(string file, LoadOptions loadOptions)
        {
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("Cannot find file '" + file + "'.", file);
            }
        }

        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        /// <summary>The stand-in reads no spreadsheet file, so a workbook holds no macros.</summary>
        public bool HasMacro => false;

        public void RemoveMacro()
        {
        }

        /// <summary>Cells keep plain values: there are no formulas to calculate.</summary>
        public void CalculateFormula(CalculationOptions options)
        {
        }

        public void Dispose()
        {
        }

        public Style CreateStyle()
        {
            return new Style();
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            StringBuilder text = new StringBuilder();
            foreach (Worksheet sheet in Worksheets)
            {
                text.Append(sheet.Cells.ToText());
            }
            File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
        }

        public void Save(string fileName, SaveOptions saveOptions)
        {
            Save(fileName, saveOptions.SaveFormat);
        }
    }

    /// <summary>
    /// A sheet that is asked for by index exists, with the sheets before it.
    /// </summary>
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public Worksheet this[int index]
        {
            get
            {
                while (_sheets.Count <= index)
                {
                    _sheets.Add(new Worksheet("Sheet" + (_sheets.Count + 1)));
                }
                return _sheets[index];
            }
        }

        public int ActiveSheetIndex { get; set; }

        public int Count => _sheets.Count;

        public void RemoveAt(int index)
        {
            _sheets.RemoveAt(index);
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return _sheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Cells(this);
        }

        public string Name { get; }

        public bool IsVisible { get; set; } = true;

        public Cells Cells { get; }

        public ListObjectCollection ListObjects { get; } = new ListObjectCollection();

        public PivotTableCollection PivotTables { get; } = new PivotTableCollection();

        public bool IsRowColumnHeadersVisible { get; set; }

        public void AutoFitColumns(int firstColumn, int lastColumn)
        {
        }

        public void AutoFitColumns()
        {
        }

        public void FreezePanes(int row, int column, int freezedRows, int freezedColumns)
        {
        }
    }

    public class Font
    {
        public string Name { get; set; }

        public double Size { get; set; }

        public bool IsBold { get; set; }

        public Color Color { get; set; }
    }

    public class Style
    {
        public TextAlignmentType HorizontalAlignment { get; set; }

        public TextAlignmentType VerticalAlignment { get; set; }

        public bool IsTextWrapped { get; set; }

        public Font Font { get; } = new Font();

        public bool SetBorder(BorderType borderEdge, CellBorderType borderStyle, Color borderColor)
        {
            return true;
        }
    }

    public struct CellArea
    {
        public int StartRow;
        public int EndRow;
        public int StartColumn;
        public int EndColumn;
    }

    public class Cell
    {
        private readonly Cells _cells;

        internal Cell(Cells cells)
        {
            _cells = cells;
        }

        public object Value { get; private set; }

        public string Formula { get; set; }

        public bool IsFormula => !string.IsNullOrEmpty(Formula);

        public Style Style { get; private set; } = new Style();

        public void PutValue(string stringValue)
        {
            Value = stringValue;
        }

        public void PutValue(object value)
        {
            Value = value;
        }

        public void SetStyle(Style style)
        {
            Style = style;
        }

        /// <summary>
        /// Puts the formula into rowNumber by columnNumber cells starting at this one.
        /// </summary>
        public void SetSharedFormula(string sharedFormula, int rowNumber, int columnNumber)
        {
            int[] position = _cells.PositionOf(this);
            for (int r = 0; r < rowNumber; r++)
            {
                for (int c = 0; c < columnNumber; c++)
                {
                    _cells[position[0] + r, position[1] + c].Formula = sharedFormula;
                }
            }
        }
    }

    public class Range
    {
        private readonly Cells _cells;

        internal Range(Cells cells, int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            _cells = cells;
            FirstRow = firstRow;
            FirstColumn = firstColumn;
            RowCount = totalRows;
            ColumnCount = totalColumns;
        }

        public int FirstRow { get; }

        public int FirstColumn { get; }

        public int RowCount { get; }

        public int ColumnCount { get; }

        public bool IsMerged { get; private set; }

        /// <summary>
        /// The range as a reference to its sheet, such as "=Sheet1!A1:C10".
        /// </summary>
        public string RefersTo => "=" + _cells.Worksheet.Name + "!" + CellsHelper.CellIndexToName(FirstRow, FirstColumn) + ":" + CellsHelper.CellIndexToName(FirstRow + RowCount - 1, FirstColumn + ColumnCount - 1);

        public void SetStyle(Style style)
        {
            for (int r = FirstRow; r < FirstRow + RowCount; r++)
            {
                for (int c = FirstColumn; c < FirstColumn + ColumnCount; c++)
                {
                    _cells[r, c].SetStyle(style);
                }
            }
        }

        /// <summary>
        /// With the flag's All set the style replaces each cell's style; otherwise nothing changes.
        /// </summary>
        public void ApplyStyle(Style style, StyleFlag flag)
        {
            if (flag.All)
            {
                SetStyle(style);
            }
        }

        public void Merge()
        {
            IsMerged = true;
        }
    }

    public static class CellsHelper
    {
        /// <summary>
        /// "A" is 0, "Z" is 25, "AA" is 26.
        /// </summary>
        public static int ColumnNameToIndex(string columnName)
        {
            int index = 0;
            foreach (char c in columnName.ToUpperInvariant())
            {
                index = index * 26 + (c - 'A' + 1);
            }
            return index - 1;
        }

        public static string ColumnIndexToName(int column)
        {
            string name = string.Empty;
            for (column++; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }

        public static string CellIndexToName(int row, int column)
        {
            return ColumnIndexToName(column) + (row + 1);
        }

        internal static int[] CellNameToIndex(string cellName)
        {
            string letters = new string(cellName.TakeWhile(char.IsLetter).ToArray());
            return new[] { int.Parse(cellName.Substring(letters.Length)) - 1, ColumnNameToIndex(letters) };
        }
    }
}

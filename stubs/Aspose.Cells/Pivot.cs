// Stand-in for Aspose.Cells, which is not served here: pivot tables keep the fields placed in
// their areas and their settings; no data is summarized and nothing is drawn, so each table
// covers only its first row.
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Cells.Pivot
{
    public enum PivotFieldType { Undefined, Row, Column, Page, Data }

    public enum PivotTableStyleType { None, PivotTableStyleLight20, PivotTableStyleMedium9 }

    public class PivotItem
    {
        public string Name { get; set; }

        public bool IsHidden { get; set; }
    }

    public class PivotItemCollection
    {
        private readonly List<PivotItem> _items = new List<PivotItem>();

        public int Count => _items.Count;

        public PivotItem this[int index] => _items[index];
    }

    public class PivotField
    {
        internal PivotField(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string DisplayName { get; set; }

        public ConsolidationFunction Function { get; set; }

        public int Number { get; set; }

        public string NumberFormat { get; set; }

        public bool IsAutoSort { get; set; }

        public bool InsertBlankRow { get; set; }

        public bool IsMultipleItemSelectionAllowed { get; set; }

        public PivotItemCollection PivotItems { get; } = new PivotItemCollection();
    }

    public class PivotFieldCollection
    {
        private readonly List<PivotField> _fields = new List<PivotField>();

        public int Count => _fields.Count;

        public PivotField this[int index] => _fields[index];

        /// <summary>
        /// The field of that name, or null.
        /// </summary>
        public PivotField this[string name] => _fields.FirstOrDefault(f => f.Name == name);

        public int Add(PivotField pivotField)
        {
            _fields.Add(pivotField);
            return _fields.Count - 1;
        }
    }

    public class PivotTable
    {
        private readonly List<PivotField> _baseFields = new List<PivotField>();

        internal PivotTable(string sourceData, int row, int column, string name)
        {
            SourceData = sourceData;
            Name = name;
            TableRange1 = TableRange2 = RowRange = new CellArea { StartRow = row, EndRow = row, StartColumn = column, EndColumn = column };
        }

        public string Name { get; }

        internal string SourceData { get; }

        public PivotFieldCollection RowFields { get; } = new PivotFieldCollection();

        public PivotFieldCollection ColumnFields { get; } = new PivotFieldCollection();

        public PivotFieldCollection PageFields { get; } = new PivotFieldCollection();

        public PivotFieldCollection DataFields { get; } = new PivotFieldCollection();

        /// <summary>
        /// The field that stands for the data fields as a whole; it joins the row area once a
        /// second data field is added.
        /// </summary>
        public PivotField DataField { get; } = new PivotField("Data");

        public CellArea TableRange1 { get; }

        public CellArea TableRange2 { get; }

        public CellArea RowRange { get; }

        public bool RowGrand { get; set; }

        public bool ColumnGrand { get; set; }

        public PrintOrderType PageFieldOrder { get; set; }

        public bool CustomListSort { get; set; }

        public bool ShowMemberPropertyTips { get; set; }

        public bool IsAutoFormat { get; set; }

        public string RowHeaderCaption { get; set; }

        public bool ShowEmptyRow { get; set; }

        public PivotTableStyleType PivotTableStyleType { get; set; }

        public string GrandTotalName { get; set; }

        public bool DisplayErrorString { get; set; }

        public string ErrorString { get; set; }

        /// <summary>
        /// Places the source's field at that column index in the area.
        /// </summary>
        public int AddFieldToArea(PivotFieldType fieldType, int baseFieldIndex)
        {
            while (_baseFields.Count <= baseFieldIndex)
            {
                _baseFields.Add(new PivotField("Field" + (_baseFields.Count + 1)));
            }
            return AddFieldToArea(fieldType, _baseFields[baseFieldIndex]);
        }

        public int AddFieldToArea(PivotFieldType fieldType, PivotField pivotField)
        {
            switch (fieldType)
            {
                case PivotFieldType.Row:
                    return RowFields.Add(pivotField);
                case PivotFieldType.Column:
                    return ColumnFields.Add(pivotField);
                case PivotFieldType.Page:
                    return PageFields.Add(pivotField);
                case PivotFieldType.Data:
                    return AddDataField(new PivotField(pivotField.Name));
                default:
                    return -1;
            }
        }

        public void AddCalculatedField(string name, string formula, bool dragToDataArea)
        {
            if (dragToDataArea)
            {
                AddDataField(new PivotField(name));
            }
        }

        public void Format(int row, int column, Style style)
        {
        }

        public void RefreshData()
        {
        }

        private int AddDataField(PivotField field)
        {
            int index = DataFields.Add(field);
            if (DataFields.Count == 2)
            {
                RowFields.Add(DataField);
            }
            return index;
        }
    }

    public class PivotTableCollection
    {
        private readonly List<PivotTable> _tables = new List<PivotTable>();

        public PivotTable this[int index] => _tables[index];

        public int Add(string sourceData, int row, int column, string tableName)
        {
            _tables.Add(new PivotTable(sourceData, row, column, tableName));
            return _tables.Count - 1;
        }
    }
}

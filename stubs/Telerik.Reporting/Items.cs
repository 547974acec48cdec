// Stand-in for Telerik Reporting, which is not served here: the report items, sections, tables and
// graphs that the report layouts build. They keep what they are given; nothing is laid out.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public class ItemList<T> : System.Collections.ObjectModel.Collection<T>
    {
        public void AddRange(IEnumerable<T> items) { foreach (var item in items) Add(item); }
    }

    public enum DockingStyle { None, Top, Bottom, Left, Right, Fill }
    public enum PageBreak { None, Before, After, BeforeAndAfter }
    public enum FilterOperator { Equal, NotEqual, GreaterThan, GreaterOrEqual, LessThan, LessOrEqual, Like, NotLike, In, NotIn, TopN, BottomN }
    public enum SortDirection { Asc, Desc }
    public enum ReportParameterType { String, Integer, Float, DateTime, Boolean }
    public enum GraphItemPosition { TopLeft, TopCenter, TopRight, Top, Bottom, BottomCenter, Left, LeftCenter, Right, RightCenter, Below, LeftInside, OuterBottom, Inside, East, BottomInside }
    public enum GraphSeriesArrangeMode { Clustered, Stacked, Stacked100, Overlapped }
    public enum AxisPositionMode { OnTicks, BetweenCategories, End, In }
    public enum BarDataPointLabelAlignment { InsideEnd, Center, End, OutsideColumn, InsideBase }
    public enum ShapeType { Line }

    public abstract class ReportItemBase
    {
        public class ItemCollection : List<ReportItemBase>
        {
            public ItemCollection(ReportItemBase owner) { Owner = owner; }
            public ReportItemBase Owner { get; }
            public new void Add(ReportItemBase item) { item.Parent = Owner; base.Add(item); }
            public void AddRange(ReportItemBase[] items) { foreach (var item in items) Add(item); }
            public ReportItemBase[] Find(string name, bool recursive)
            {
                var found = new List<ReportItemBase>();
                foreach (var item in this)
                {
                    if (item.Name == name) found.Add(item);
                    if (recursive) found.AddRange(item.Items.Find(name, true));
                }
                return found.ToArray();
            }
            public ReportItemBase this[string name] => this.FirstOrDefault(i => i.Name == name);
        }

        protected ReportItemBase() { Items = new ItemCollection(this); }
        public string Name { get; set; }
        public ItemCollection Items { get; }
        public ReportItemBase Parent { get; set; }
        public Report Report
        {
            get
            {
                ReportItemBase item = this;
                while (item != null && !(item is Report)) item = item.Parent;
                return item as Report;
            }
        }
        public Style Style { get; } = new Style();
        public string StyleName { get; set; }
        public bool Visible { get; set; } = true;
        public ItemList<Binding> Bindings { get; } = new ItemList<Binding>();
        public ItemList<FormattingRule> ConditionalFormatting { get; } = new ItemList<FormattingRule>();
        public PointU Location { get; set; }
        public SizeU Size { get; set; }
        public object DataSource { get; set; }
        public event EventHandler ItemDataBinding;
        public event EventHandler ItemDataBound;
        public override string ToString() => Name ?? GetType().Name;
    }

    public class ReportItem : ReportItemBase
    {
        public Unit Width { get => Size.Width; set => Size = new SizeU(value, Size.Height); }
        public Unit Height { get => Size.Height; set => Size = new SizeU(Size.Width, value); }
        public Unit Left { get => Location.X; set => Location = new PointU(value, Location.Y); }
        public Unit Top { get => Location.Y; set => Location = new PointU(Location.X, value); }
        public bool? KeepTogether { get; set; }
        public DockingStyle Docking { get; set; }
        public PageBreak PageBreak { get; set; }
        public Unit Bottom => Top + Height;
        public Unit Right => Left + Width;
    }

    public abstract class TextItemBase : ReportItem
    {
        public string Value { get; set; } = string.Empty;
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        public bool Multiline { get; set; }
        public bool TextWrap { get; set; } = true;
        public string Format { get; set; }
    }

    public class TextBox : TextItemBase
    {
        public double Angle { get; set; }
    }
    public class HtmlTextBox : TextItemBase { }

    public class PictureBox : ReportItem
    {
        public object Value { get; set; }
        public ImageSizeMode Sizing { get; set; }
        public string MimeType { get; set; }
    }

    public enum ImageSizeMode { AutoSize, Center, Normal, ScaleProportional, Stretch }

    public class Panel : ReportItem { }

    public class Shape : ReportItem
    {
        public Drawing.Shapes.ShapeBase ShapeType { get; set; }
        public bool Stretch { get; set; }
    }

    public class Binding
    {
        public Binding() { }
        public Binding(string propertyPath, string expression) { PropertyPath = propertyPath; Expression = expression; }
        public string PropertyPath { get; set; }
        public string Expression { get; set; }
    }

    public class Filter
    {
        public Filter() { }
        public Filter(string expression, FilterOperator @operator, object value) { Expression = expression; Operator = @operator; Value = value; }
        public string Expression { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
    }

    public class Sorting
    {
        public Sorting() { }
        public Sorting(string expression, SortDirection direction) { Expression = expression; Direction = direction; }
        public string Expression { get; set; }
        public SortDirection Direction { get; set; }
    }

    public class Grouping
    {
        public Grouping() { }
        public Grouping(string expression) { Expression = expression; }
        public string Expression { get; set; }
    }

    public abstract class GroupBase
    {
        public string Name { get; set; }
        public ItemList<Grouping> Groupings { get; } = new ItemList<Grouping>();
        public ItemList<Sorting> Sortings { get; } = new ItemList<Sorting>();
        public ItemList<Filter> Filters { get; } = new ItemList<Filter>();
    }

    public abstract class DataItem : ReportItem
    {
        public ItemList<Filter> Filters { get; } = new ItemList<Filter>();
        public ItemList<Sorting> Sortings { get; } = new ItemList<Sorting>();
        public string NoDataMessage { get; set; }
        public Style NoDataStyle { get; } = new Style();
    }

    // Tables, crosstabs and lists.
    public class TableBodyColumn
    {
        public TableBodyColumn() { }
        public TableBodyColumn(Unit width) { Width = width; }
        public Unit Width { get; set; }
    }

    public class TableBodyRow
    {
        public TableBodyRow() { }
        public TableBodyRow(Unit height) { Height = height; }
        public Unit Height { get; set; }
    }

    public class TableCellContainer
    {
        private readonly Dictionary<Tuple<int, int>, ReportItem> _cells = new Dictionary<Tuple<int, int>, ReportItem>();
        internal TableCellContainer(Table table) { Table = table; }
        internal Table Table { get; }
        public void SetCellContent(int row, int column, ReportItem item)
        {
            _cells[Tuple.Create(row, column)] = item;
            if (item != null) item.Parent = Table;
        }
        public void SetCellContent(int row, int column, ReportItem item, int rowSpan, int columnSpan) => SetCellContent(row, column, item);
        public ReportItem GetCellContent(int row, int column) => _cells.TryGetValue(Tuple.Create(row, column), out var item) ? item : null;
        public IEnumerable<ReportItem> Contents => _cells.Values;
    }

    public class TableBody : TableCellContainer
    {
        internal TableBody(Table table) : base(table) { }
        public ItemList<TableBodyColumn> Columns { get; } = new ItemList<TableBodyColumn>();
        public ItemList<TableBodyRow> Rows { get; } = new ItemList<TableBodyRow>();
    }

    public class TableGroup : GroupBase
    {
        public ReportItem ReportItem { get; set; }
        public ItemList<TableGroup> ChildGroups { get; } = new ItemList<TableGroup>();
    }

    public class Table : DataItem
    {
        public Table()
        {
            Body = new TableBody(this);
            Corner = new TableCellContainer(this);
        }
        public TableBody Body { get; }
        public TableCellContainer Corner { get; }
        public ItemList<TableGroup> ColumnGroups { get; } = new ItemList<TableGroup>();
        public ItemList<TableGroup> RowGroups { get; } = new ItemList<TableGroup>();
        public bool ColumnHeadersPrintOnEveryPage { get; set; }
        public bool RowHeadersPrintOnEveryPage { get; set; }
    }

    public class Crosstab : Table { }
    public class List : Table { }

    // Graphs.
    public class Scale
    {
        public string LabelFormat { get; set; }
        public AxisPositionMode PositionMode { get; set; }
        public int SpacingSlotCount { get; set; }
    }

    public class NumericalScale : Scale
    {
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
        public double? MajorStep { get; set; }
    }

    public class CategoryScale : Scale
    {
        public double SpacingSlotCount { get; set; }
    }

    public class GraphAxis
    {
        public string Name { get; set; }
        public Scale Scale { get; set; }
        public Style Style { get; } = new Style();
        public Style MajorGridLineStyle { get; } = new Style();
        public Style MinorGridLineStyle { get; } = new Style();
        public Style TitleStyle { get; } = new Style();
        public Style LabelStyle { get; } = new Style();
        public double LabelAngle { get; set; }
        public string LabelFormat { get; set; }
        public string Title { get; set; }
        public Unit MaxSize { get; set; }
    }

    public abstract class GraphCoordinateSystem
    {
        public string Name { get; set; }
        public Style Style { get; } = new Style();
    }

    public class CartesianCoordinateSystem : GraphCoordinateSystem
    {
        public GraphAxis XAxis { get; set; }
        public GraphAxis YAxis { get; set; }
    }

    public class PolarCoordinateSystem : GraphCoordinateSystem
    {
        public GraphAxis AngularAxis { get; set; }
        public GraphAxis RadialAxis { get; set; }
        public double InnerRadiusRatio { get; set; }
    }

    public class GraphGroup : GroupBase
    {
        public ItemList<GraphGroup> ChildGroups { get; } = new ItemList<GraphGroup>();
    }

    public class GraphTitle : GraphItem
    {
        public string Text { get; set; }
        public GraphItemPosition Position { get; set; }
        public DockingStyle Docking { get; set; }
    }

    public class LegendItem
    {
        public string Value { get; set; }
        public Style Style { get; } = new Style();
        public Style MarkStyle { get; } = new Style();
    }

    public class GraphLegend : GraphItem
    {
        public GraphItemPosition Position { get; set; }
        public Style TitleStyle { get; } = new Style();
    }

    public abstract class GraphItem
    {
        public string Name { get; set; }
        public Style Style { get; } = new Style();
    }

    public abstract class GraphSeriesBase : GraphItem
    {
        public GraphGroup CategoryGroup { get; set; }
        public GraphGroup SeriesGroup { get; set; }
        public GraphCoordinateSystem CoordinateSystem { get; set; }
        public LegendItem LegendItem { get; } = new LegendItem();
        public string DataPointLabel { get; set; }
        public string DataPointLabelFormat { get; set; }
        public Style DataPointLabelStyle { get; } = new Style();
        public Style DataPointStyle { get; } = new Style();
        public Style ToolTipStyle { get; } = new Style();
        public string X { get; set; }
        public string Y { get; set; }
        public string Size { get; set; }
    }

    public abstract class GraphSeries : GraphSeriesBase
    {
        public GraphSeriesArrangeMode ArrangeMode { get; set; }
    }

    public class GraphSeries2D : GraphSeries { }

    public class BarSeries : GraphSeries2D
    {
        public BarDataPointLabelAlignment DataPointLabelAlignment { get; set; }
        public string Y0 { get; set; }
        public double MinSize { get; set; }
    }

    public class Graph : DataItem
    {
        public ItemList<GraphCoordinateSystem> CoordinateSystems { get; } = new ItemList<GraphCoordinateSystem>();
        public ItemList<GraphSeries> Series { get; } = new ItemList<GraphSeries>();
        public ItemList<GraphGroup> CategoryGroups { get; } = new ItemList<GraphGroup>();
        public ItemList<GraphGroup> SeriesGroups { get; } = new ItemList<GraphGroup>();
        public ItemList<GraphTitle> Titles { get; } = new ItemList<GraphTitle>();
        public GraphLegend Legend { get; } = new GraphLegend();
        public Style PlotAreaStyle { get; } = new Style();
        public ColorPalette ColorPalette { get; set; }
    }

    // Sections and the report.
    public abstract class ReportSectionBase : ReportItemBase
    {
        public Unit Height { get; set; }
        public bool PrintOnFirstPage { get; set; } = true;
        public bool PrintOnLastPage { get; set; } = true;
        public bool? KeepTogether { get; set; }
        public PageBreak PageBreak { get; set; }
    }

    public class PageHeaderSection : ReportSectionBase { }
    public class PageFooterSection : ReportSectionBase { }
    public class ReportHeaderSection : ReportSectionBase { }
    public class ReportFooterSection : ReportSectionBase { }
    public class DetailSection : ReportSection { }
    public class ReportSection : ReportSectionBase { }
}

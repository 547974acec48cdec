/*
 * Lays out three sections of the daily report: a counter-channel handling-time section with a
 * table and two bar graphs, a popular-FAQ bar graph, and the front office employee summary tables.
 * The method first creates local scales, graph groups, table groups, titles and a colour palette.
 * It then attaches them to the report item fields of this class, sets each item's position, size,
 * font and borders, and adds the children to their panel. Data reaches the items through
 * expression bindings. The FAQ graph binds to Fields.TopPopularFaqItemList and the employee table
 * binds to Fields.EmployeeSummary, while the handling-time table and graphs keep a null DataSource
 * here. The method only sets properties and fills collections; it computes nothing. Every field it
 * dereferences must already be non-null when it runs, or the first assignment to that field throws
 * a NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    using System.Text;
    using System.Linq;

    /// <summary>
    /// General daily reports
    /// </summary>
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// All locals are created at the top so that later statements can attach them. Groups,
        /// scales and titles are shared by reference: graphGroup9 serves as both the FAQ graph's
        /// category group and barSeries12's category group. A later change to such an object
        /// therefore reaches every item that holds it.
        /// </summary>
        private void InitializeHandlingTimeCounterPopularFaqsAndEmployeeSummary()
        {
            // Reads the string resources embedded for GeneralDailyReport. In this method it is
            // used only once, for txtTotalCounterContacts.Value below. ResourceManager.GetString
            // returns null for a key that is not present, so renaming that resource key leaves the
            // text box empty instead of throwing.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDailyReport));
            // numericalScale11 goes on the X axis and categoryScale11 on the Y axis of
            // cartesianCoordinateSystem7. Values therefore run horizontally and the Title
            // categories are listed vertically, which draws horizontal bars.
            Telerik.Reporting.NumericalScale numericalScale11 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale11 = new Telerik.Reporting.CategoryScale();
            // graphGroup7 becomes barSeries11's category group and graphGroup8 its series group.
            // Both group by Fields.Title, so each distinct title is a category and also a series
            // of its own.
            Telerik.Reporting.GraphGroup graphGroup7 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup8 = new Telerik.Reporting.GraphGroup();
            // tableGroup3 to tableGroup5 are the three static column headers of
            // tblHandlingTimeCounter. tableGroup6 and tableGroup7 form its row hierarchy.
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            // graphTitle7 belongs to the hidden grphHandlingTimeCounter and graphTitle8 to the
            // visible grphHandlingTimeCounter1.
            Telerik.Reporting.GraphTitle graphTitle7 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.GraphTitle graphTitle8 = new Telerik.Reporting.GraphTitle();
            // These locals configure the popular-FAQ graph: its category grouping, two-colour
            // palette and hidden title.
            Telerik.Reporting.GraphGroup graphGroup9 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette7 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle9 = new Telerik.Reporting.GraphTitle();
            // This is the second axis pair, with the same pattern as above: a numerical scale for
            // X and a category scale for Y, used by cartesianCoordinateSystem9.
            Telerik.Reporting.NumericalScale numericalScale12 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale12 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup10 = new Telerik.Reporting.GraphGroup();
            // tableGroup8 to tableGroup15 are the eight column headers of tblEmployeeSummary,
            // added in column order below. tableGroup16 and tableGroup17 form its detail rows.
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            // The X axis carries the numerical scale and the Y axis the category scale, as
            // assigned at the ends of the two axis blocks below.
            this.cartesianCoordinateSystem7.XAxis = this.graphAxis59;
            this.cartesianCoordinateSystem7.YAxis = this.graphAxis60;
            this.graphAxis59.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis59.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis59.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis59.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // The minor grid lines are hidden, so the colour and width set on them just above have
            // no visible effect unless this flag is turned back on.
            this.graphAxis59.MinorGridLineStyle.Visible = false;
            this.graphAxis59.Name = "graphAxis59";
            this.graphAxis59.Scale = numericalScale11;
            this.graphAxis60.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis60.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // Caps the space the category axis and its labels may take at 2.5 inches. Long Title
            // labels therefore cannot take the whole plot width from the bars.
            this.graphAxis60.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis60.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis60.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis60.MinorGridLineStyle.Visible = false;
            this.graphAxis60.Name = "graphAxis60";
            this.graphAxis60.Scale = categoryScale11;
            // Stacked mode with the series grouped by the same Title as the categories gives each
            // bar a single segment. For example, rows {Title A, Count 5} and {Title B, Count 3}
            // produce categories A and B. Category A holds a value only for series A, so its bar
            // is one segment of length 5.
            this.barSeries11.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            // The categories are grouped by Title and ordered by ascending Count. Counts 8, 3 and
            // 5 therefore place the categories in the order 3, 5, 8 along the category axis.
            graphGroup7.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup7.Name = "titleGroup";
            graphGroup7.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries11.CategoryGroup = graphGroup7;
            this.barSeries11.CoordinateSystem = this.cartesianCoordinateSystem7;
            // Each bar carries its Count as a bold label, placed inside the bar next to its far
            // end.
            this.barSeries11.DataPointLabel = "= (Fields.Count)";
            this.barSeries11.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.InsideEnd;
            this.barSeries11.DataPointLabelStyle.Font.Bold = true;
            this.barSeries11.DataPointLabelStyle.Visible = true;
            // A zero line width draws the bars without an outline.
            this.barSeries11.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries11.DataPointStyle.Visible = true;
            // Each series is named by Title, but its legend entry is hidden, since the category
            // axis already shows the same Title.
            this.barSeries11.LegendItem.Style.Visible = false;
            this.barSeries11.LegendItem.Value = "= Fields.Title";
            this.barSeries11.Name = "barSeries11";
            graphGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup8.Name = "titleGroup1";
            // The series group sorts on the same Count expression as the category group; the
            // missing space after "=" does not change the expression. Both orderings therefore
            // agree.
            graphGroup8.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries11.SeriesGroup = graphGroup8;
            // The bar length is the row's Count on the numerical X axis, the same value shown in
            // the data point label.
            this.barSeries11.X = "= (Fields.Count)";
            // The handling-time panel holds seven items. These are the total text, the
            // three-column table, two graphs, a horizontal rule, and the title and description
            // texts. Child locations below are relative to this panel.
            this.panelHandlingTimeCounter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalCounterContacts,
            this.tblHandlingTimeCounter,
            this.grphHandlingTimeCounter,
            this.grphHandlingTimeCounter1,
            this.shape16,
            this.txtHandlingTimeCounterTitle,
            this.txtHandlingTimeCounterDescription});
            this.panelHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(37.150001525878906D));
            this.panelHandlingTimeCounter.Name = "panelHandlingTimeCounter";
            this.panelHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(12.128000259399414D));
            this.panelHandlingTimeCounter.Style.BackgroundColor = System.Drawing.Color.White;
            // The panel starts hidden, so none of its seven children render while this stays
            // false, whatever their own Visible flags say.
            this.panelHandlingTimeCounter.Style.Visible = false;
            // Placed 4.043 cm down, just under the table, which starts at 2.323 cm and is 1.445 cm
            // tall and so ends at 3.768 cm. That leaves a 0.275 cm gap.
            this.txtTotalCounterContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(4.043000221252441D));
            this.txtTotalCounterContacts.Name = "txtTotalCounterContacts";
            this.txtTotalCounterContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381999969482422D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtTotalCounterContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalCounterContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The text comes from the embedded resource keyed "txtTotalCounterContacts.Value" and
            // not from a literal, so editing it means editing the resource file.
            this.txtTotalCounterContacts.Value = resources.GetString("txtTotalCounterContacts.Value");
            // The three body column widths add up to the table width set later: 3.763 + 3.304 +
            // 2.606 = 9.673 cm. Changing one width without the table Size makes the two disagree.
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.763000011444092D)));
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.303999900817871D)));
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6059999465942383D)));
            // There is one body row of 0.683 cm. The table's design height of 1.445 cm leaves
            // 0.762 cm for the header row that the column groups supply.
            this.tblHandlingTimeCounter.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // SetCellContent takes (row, column). textBox103 to textBox105 fill columns 0 to 2 of
            // the single detail row in order.
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 0, this.textBox103);
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 1, this.textBox104);
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 2, this.textBox105);
            // The column groups have no Groupings, so each is a static column whose header item is
            // the given text box. The order of the ColumnGroups.Add calls below maps tableGroup3
            // to column 0, tableGroup4 to column 1 and tableGroup5 to column 2.
            tableGroup3.ReportItem = this.textBox106;
            tableGroup4.ReportItem = this.textBox107;
            tableGroup5.Name = "group2";
            tableGroup5.ReportItem = this.textBox108;
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup3);
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup4);
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup5);
            // The table is given no data here and no binding in this method. It shows rows only if
            // a DataSource is supplied to it at run time.
            this.tblHandlingTimeCounter.DataSource = null;
            // Every cell and header text box must also be in the table's Items collection as well
            // as in its body or group, so all six are listed.
            this.tblHandlingTimeCounter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox103,
            this.textBox104,
            this.textBox105,
            this.textBox106,
            this.textBox107,
            this.textBox108});
            this.tblHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(2.322999954223633D));
            this.tblHandlingTimeCounter.Name = "tblHandlingTimeCounter";
            // A Grouping with a null expression makes tableGroup7 the detail group, which repeats
            // once per data row. The static child tableGroup6 holds that row's cells.
            tableGroup6.Name = "group1";
            tableGroup7.ChildGroups.Add(tableGroup6);
            tableGroup7.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup7.Name = "Detail";
            this.tblHandlingTimeCounter.RowGroups.Add(tableGroup7);
            this.tblHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.67300033569336D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            // Only the bottom border shows, in light grey. The default border is None and
            // transparent, so the other sides are not drawn.
            this.tblHandlingTimeCounter.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeCounter.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeCounter.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeCounter.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblHandlingTimeCounter.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeCounter.StyleName = "Normal.TableNormal";
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.763000011444092D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox103.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox103.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox103.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox103.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox103.Style.Font.Name = "Century Gothic";
            this.textBox103.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox103.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox103.StyleName = "Normal.TableBody";
            // The first column shows the row's Value field.
            this.textBox103.Value = "= Fields.Value";
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.303999900817871D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox104.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox104.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox104.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox104.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox104.Style.Font.Name = "Century Gothic";
            this.textBox104.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox104.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox104.StyleName = "Normal.TableBody";
            // The second column shows the row's Value1 field.
            this.textBox104.Value = "= Fields.Value1";
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6059999465942383D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox105.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox105.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox105.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox105.Style.Font.Name = "Century Gothic";
            this.textBox105.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox105.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox105.StyleName = "Normal.TableBody";
            // The third column adds the two per row: a row with Value 4 and Value1 6 shows 10.
            this.textBox105.Value = "= (Fields.Value + Fields.Value1)";
            // The first handling-time graph also has no data source here.
            this.grphHandlingTimeCounter.DataSource = null;
            this.grphHandlingTimeCounter.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // It sits to the right of the table: the table starts at 0.238 cm and is 9.673 cm
            // wide, ending at 9.911 cm. The graph starts at 10.16 cm, a 0.249 cm gap, and its
            // 9.128 cm width ends at 19.288 cm, inside the 19.571 cm panel.
            this.grphHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.15999984741211D), Telerik.Reporting.Drawing.Unit.Cm(2.00600004196167D));
            this.grphHandlingTimeCounter.Name = "grphHandlingTimeCounter";
            // With an empty NoDataMessage, the Firebrick, 11 pt, centred NoDataStyle has no text
            // to format.
            this.grphHandlingTimeCounter.NoDataMessage = "";
            this.grphHandlingTimeCounter.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeCounter.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeCounter.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeCounter.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeCounter.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeCounter.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.128000259399414D), Telerik.Reporting.Drawing.Unit.Cm(4.609000205993652D));
            this.grphHandlingTimeCounter.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // 10 px of padding on every side keeps the plot and labels off the graph's edge.
            this.grphHandlingTimeCounter.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // This graph is hidden, along with its empty, hidden title below. It takes up its box
            // in the layout but draws nothing.
            this.grphHandlingTimeCounter.Style.Visible = false;
            graphTitle7.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle7.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle7.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle7.Style.Visible = false;
            graphTitle7.Text = "";
            this.grphHandlingTimeCounter.Titles.Add(graphTitle7);
            // The second handling-time graph is likewise unbound here.
            this.grphHandlingTimeCounter1.DataSource = null;
            this.grphHandlingTimeCounter1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // It starts at 6.609 cm, about where the hidden graph above ends (2.006 + 4.609 =
            // 6.615 cm). It spans 18.99 cm of width from 0.238 cm and is 5.08 cm tall, ending at
            // 11.689 cm, inside the 12.128 cm panel.
            this.grphHandlingTimeCounter1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(6.609000205993652D));
            this.grphHandlingTimeCounter1.Name = "grphHandlingTimeCounter1";
            this.grphHandlingTimeCounter1.NoDataMessage = "";
            this.grphHandlingTimeCounter1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeCounter1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeCounter1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeCounter1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeCounter1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeCounter1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.989999771118164D), Telerik.Reporting.Drawing.Unit.Cm(5.079999923706055D));
            this.grphHandlingTimeCounter1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // This graph is visible, unlike grphHandlingTimeCounter. Its title below sets no
            // Visible flag, so "Average handling time" is shown at the top centre.
            this.grphHandlingTimeCounter1.Style.Visible = true;
            graphTitle8.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle8.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle8.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle8.Text = "Average handling time";
            this.grphHandlingTimeCounter1.Titles.Add(graphTitle8);
            // A horizontal rule at 0.762 cm separates the title from the description. The title
            // starts at 0.092 in and is 0.2 in tall, ending at 0.292 in, about 0.742 cm. The rule
            // therefore sits just below it and above the description at 1 cm.
            this.shape16.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape16.Name = "shape16";
            this.shape16.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape16.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The rule uses the same RGB colour as the section title text, and the same value
            // recurs on the other sections' rules and titles.
            this.shape16.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The title's position and size are in inches while its siblings use centimetres; Unit
            // converts between them, so the mix has no effect on the layout.
            this.txtHandlingTimeCounterTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.09200000017881393D));
            this.txtHandlingTimeCounterTitle.Name = "txtHandlingTimeCounterTitle";
            this.txtHandlingTimeCounterTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtHandlingTimeCounterTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeCounterTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeCounterTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeCounterTitle.Style.Font.Underline = false;
            this.txtHandlingTimeCounterTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeCounterTitle.Value = "Contacts handling time [Counter channel]";
            this.txtHandlingTimeCounterDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.txtHandlingTimeCounterDescription.Name = "txtHandlingTimeCounterDescription";
            this.txtHandlingTimeCounterDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtHandlingTimeCounterDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeCounterDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtHandlingTimeCounterDescription.Value = "Contacts handling time (counter channel) description";
            // The popular-FAQ panel holds four items: description, title, rule and graph. No
            // Visible flag is set on it, so it renders by default.
            this.panelPopularFaq.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularFaqDescription,
            this.txtPopularFaqTitle,
            this.shape12,
            this.grphPopularFaqs});
            // Placed 78.213 inches down its section, below the handling-time panel at 37.15
            // inches.
            this.panelPopularFaq.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010999999940395355D), Telerik.Reporting.Drawing.Unit.Inch(78.21299743652344D));
            this.panelPopularFaq.Name = "panelPopularFaq";
            this.panelPopularFaq.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(21.082000732421875D));
            this.txtPopularFaqDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtPopularFaqDescription.Name = "txtPopularFaqDescription";
            this.txtPopularFaqDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtPopularFaqDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularFaqDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularFaqDescription.Value = "Popular FAQs description";
            // Its title and rule use the same offsets and colour as the handling-time section, so
            // the sections line up when stacked.
            this.txtPopularFaqTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.txtPopularFaqTitle.Name = "txtPopularFaqTitle";
            this.txtPopularFaqTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtPopularFaqTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularFaqTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularFaqTitle.Style.Font.Strikeout = false;
            this.txtPopularFaqTitle.Style.Font.Underline = false;
            this.txtPopularFaqTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularFaqTitle.Value = "Popular FAQs";
            this.shape12.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape12.Name = "shape12";
            this.shape12.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape12.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape12.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape12.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The DataSource binding is evaluated when the report is processed. It takes the
            // current data item's TopPopularFaqItemList as the graph's data and replaces the null
            // DataSource assigned below, so the order of these two statements does not matter.
            this.grphPopularFaqs.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularFaqItemList"));
            // Groups the FAQ items by Title and sorts them by ascending Count. The same group
            // object is set as barSeries12's CategoryGroup below.
            graphGroup9.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup9.Name = "titleGroup";
            graphGroup9.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularFaqs.CategoryGroups.Add(graphGroup9);
            // With the series grouped by Title, each title is its own series and takes the palette
            // colours in turn. The first series gets SteelBlue, the second SkyBlue, and the third
            // SteelBlue again.
            colorPalette7.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette7.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularFaqs.ColorPalette = colorPalette7;
            // cartesianCoordinateSystem9 is added here, and its axes and scales are set further
            // down.
            this.grphPopularFaqs.CoordinateSystems.Add(this.cartesianCoordinateSystem9);
            this.grphPopularFaqs.DataSource = null;
            this.grphPopularFaqs.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularFaqs.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.9950000047683716D));
            this.grphPopularFaqs.Name = "grphPopularFaqs";
            this.grphPopularFaqs.NoDataMessage = "";
            this.grphPopularFaqs.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularFaqs.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularFaqs.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularFaqs.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularFaqs.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularFaqs.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularFaqs.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries12 is the graph's only series; graphGroup10 splits it into one series per
            // Title.
            this.grphPopularFaqs.Series.Add(this.barSeries12);
            this.grphPopularFaqs.SeriesGroups.Add(graphGroup10);
            // It fills the panel width of 19.558 cm and is 18.54 cm tall. Starting at 1.995 cm, it
            // ends at 20.535 cm, inside the 21.082 cm panel.
            this.grphPopularFaqs.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(18.540000915527344D));
            this.grphPopularFaqs.Style.Font.Name = "Century Gothic";
            this.grphPopularFaqs.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularFaqs.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle9.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle9.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle9.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The title is hidden, so its "graph1" text is never drawn.
            graphTitle9.Style.Visible = false;
            graphTitle9.Text = "graph1";
            this.grphPopularFaqs.Titles.Add(graphTitle9);
            this.cartesianCoordinateSystem9.Name = "cartesianCoordinateSystem7";
            // This axis pair mirrors graphAxis59 and graphAxis60: a numerical X axis for Count and
            // a category Y axis for Title, giving horizontal bars.
            this.cartesianCoordinateSystem9.XAxis = this.graphAxis61;
            this.cartesianCoordinateSystem9.YAxis = this.graphAxis62;
            this.graphAxis61.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis61.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis61.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.Visible = false;
            this.graphAxis61.Name = "graphAxis59";
            this.graphAxis61.Scale = numericalScale12;
            this.graphAxis62.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis62.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // Like the first category axis, it caps label space at 2.5 inches so long FAQ titles
            // leave room for the bars.
            this.graphAxis62.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis62.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis62.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis62.MinorGridLineStyle.Visible = false;
            this.graphAxis62.Name = "graphAxis60";
            this.graphAxis62.Scale = categoryScale12;
            // This series is configured the same way as barSeries11. It is stacked with one
            // segment per bar, labelled in bold with its Count at the inside end, has no outline,
            // and its legend entry is hidden.
            this.barSeries12.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries12.CategoryGroup = graphGroup9;
            this.barSeries12.CoordinateSystem = this.cartesianCoordinateSystem9;
            this.barSeries12.DataPointLabel = "= (Fields.Count)";
            this.barSeries12.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.InsideEnd;
            this.barSeries12.DataPointLabelStyle.Font.Bold = true;
            this.barSeries12.DataPointLabelStyle.Visible = true;
            this.barSeries12.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries12.DataPointStyle.Visible = true;
            this.barSeries12.LegendItem.Style.Visible = false;
            this.barSeries12.LegendItem.Value = "= Fields.Title";
            this.barSeries12.Name = "barSeries11";
            // The series grouping mirrors graphGroup8: one series per Title, ordered by ascending
            // Count, which fixes the order in which palette colours are handed out.
            graphGroup10.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup10.Name = "titleGroup1";
            graphGroup10.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries12.SeriesGroup = graphGroup10;
            // The bar length is the FAQ item's Count.
            this.barSeries12.X = "= (Fields.Count)";
            // The employee summary panel holds 20 items, a title, rule, description and table for
            // each of five summaries: general, question-wise, product-wise, theme-wise and
            // question-answer-wise. Of these, this method lays out the general summary's four.
            this.panelEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shape17,
            this.txtEmployeeSummaryTitle,
            this.txtEmployeeSummaryDescription,
            this.tblEmployeeSummary,
            this.tblQuestionWiseEmployeeSummary,
            this.txtQuestionWiseEmployeeSummaryDescription,
            this.shape19,
            this.txtQuestionWiseEmployeeSummaryTitle,
            this.tblProductWiseEmployeeSummary,
            this.txtProductWiseEmployeeSummaryDescription,
            this.shape18,
            this.txtProductWiseEmployeeSummaryTitle,
            this.txtThemeWiseEmployeeSummaryTitle,
            this.shape21,
            this.txtThemeWiseEmployeeSummaryDescription,
            this.tblThemeWiseEmployeeSummary,
            this.txtQuestionAnswerWiseEmployeeSummaryTitle,
            this.shape23,
            this.txtQuestionAnswerWiseEmployeeSummaryDescription,
            this.tblQuestionAnswerWiseEmployeeSummary});
            // Placed 264.761 cm down its section. It is 20.195 cm wide, a little wider than the
            // 19.571 cm panels above.
            this.panelEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(264.760986328125D));
            this.panelEmployeeSummary.Name = "panelEmployeeSummary";
            this.panelEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.19499969482422D), Telerik.Reporting.Drawing.Unit.Cm(20.700000762939453D));
            this.shape17.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape17.Name = "shape17";
            this.shape17.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape17.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape17.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.09200000017881393D));
            this.txtEmployeeSummaryTitle.Name = "txtEmployeeSummaryTitle";
            this.txtEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The backslash before the apostrophe is only C# escaping; the text renders as a plain
            // apostrophe.
            this.txtEmployeeSummaryTitle.Value = "Front office employee\'s summary";
            this.txtEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.txtEmployeeSummaryDescription.Name = "txtEmployeeSummaryDescription";
            this.txtEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmployeeSummaryDescription.Value = "Front office employee\'s summary description";
            // At processing time the table's rows come from the current data item's
            // EmployeeSummary field, which overrides the null DataSource set below.
            this.tblEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeSummary"));
            // The eight column widths add up to the table width set later: 2.546 + 2.201 + 2.518 +
            // 2.756 + 2.514 + 2.107 + 2.292 + 2.663 = 19.597 cm.
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5460000038146973D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2009997367858887D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5180001258850098D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.755999803543091D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.514000415802002D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1069998741149902D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2920000553131104D)));
            this.tblEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6629996299743652D)));
            // There is one detail row of 0.683 cm; as in the handling-time table, the header row
            // takes the other 0.762 cm of the 1.445 cm design height.
            this.tblEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // The column index, not the text box number, decides placement. Columns 0 to 7 hold
            // textBox109, 113, 112, 111, 110, 116, 115 and 114. To change column 1's cell, for
            // example, edit textBox113.
            this.tblEmployeeSummary.Body.SetCellContent(0, 0, this.textBox109);
            this.tblEmployeeSummary.Body.SetCellContent(0, 4, this.textBox110);
            this.tblEmployeeSummary.Body.SetCellContent(0, 3, this.textBox111);
            this.tblEmployeeSummary.Body.SetCellContent(0, 2, this.textBox112);
            this.tblEmployeeSummary.Body.SetCellContent(0, 1, this.textBox113);
            this.tblEmployeeSummary.Body.SetCellContent(0, 7, this.textBox114);
            this.tblEmployeeSummary.Body.SetCellContent(0, 6, this.textBox115);
            this.tblEmployeeSummary.Body.SetCellContent(0, 5, this.textBox116);
            // The headers do follow number order. The ColumnGroups.Add calls below map tableGroup8
            // to tableGroup15 onto columns 0 to 7, so textBox117 to textBox124 head columns 0 to
            // 7. Column 1's header is therefore textBox118 while its cell is textBox113.
            tableGroup8.ReportItem = this.textBox117;
            tableGroup9.Name = "group3";
            tableGroup9.ReportItem = this.textBox118;
            tableGroup10.Name = "group2";
            tableGroup10.ReportItem = this.textBox119;
            tableGroup11.Name = "group";
            tableGroup11.ReportItem = this.textBox120;
            tableGroup12.ReportItem = this.textBox121;
            tableGroup13.Name = "group11";
            tableGroup13.ReportItem = this.textBox122;
            tableGroup14.Name = "group10";
            tableGroup14.ReportItem = this.textBox123;
            tableGroup15.Name = "group9";
            tableGroup15.ReportItem = this.textBox124;
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup8);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup9);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup10);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup11);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup12);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup13);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup14);
            this.tblEmployeeSummary.ColumnGroups.Add(tableGroup15);
            // When the rows run past a page break, the header row is repeated at the top of each
            // page.
            this.tblEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblEmployeeSummary.DataSource = null;
            // All eight body cells and eight header text boxes must be listed in Items, 16 in
            // total, in addition to their places in the body and column groups.
            this.tblEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox109,
            this.textBox110,
            this.textBox111,
            this.textBox112,
            this.textBox113,
            this.textBox114,
            this.textBox115,
            this.textBox116,
            this.textBox117,
            this.textBox118,
            this.textBox119,
            this.textBox120,
            this.textBox121,
            this.textBox122,
            this.textBox123,
            this.textBox124});
            // With KeepTogether off, a long table may start on the current page and break across
            // pages, instead of being pushed whole onto a new page.
            this.tblEmployeeSummary.KeepTogether = false;
            this.tblEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.2860000133514404D));
            this.tblEmployeeSummary.Name = "tblEmployeeSummary";
            // An empty NoDataMessage means an empty EmployeeSummary shows no message text, so the
            // Firebrick NoDataStyle below has nothing to format.
            this.tblEmployeeSummary.NoDataMessage = "";
            this.tblEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // This is the same detail pattern as the handling-time table. The null Grouping
            // repeats tableGroup17 once per employee row, and the static child tableGroup16 holds
            // that row's eight cells.
            tableGroup16.Name = "group1";
            tableGroup17.ChildGroups.Add(tableGroup16);
            tableGroup17.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup17.Name = "Detail";
            this.tblEmployeeSummary.RowGroups.Add(tableGroup17);
            // 1.445 cm is only the design height, one header and one body row. The rendered table
            // grows by 0.683 cm per extra data row.
            this.tblEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.597000122070312D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            // As with the handling-time table, only a light grey bottom border is drawn; every
            // other side is None and transparent.
            this.tblEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblEmployeeSummary.StyleName = "Normal.TableNormal";
        }
    }
}

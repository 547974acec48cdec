/*
 * Builds part of the report's layout in code. It configures hidden and titled chart axes, a
 * stacked bar series grouped by period, and a three-column "Channel / Answer" table with a heading
 * block above it. It then sets the report's pages, sections, eight parameters and stylesheet.
 * Local scale, group, rule, parameter and style objects are created first and attached as each
 * item is set up. Style names on the table items ("Normal.TableNormal", "Normal.TableHeader",
 * "Normal.TableBody") are matched by stylesheet rules added near the end. The method closes the
 * report's ISupportInitialize phase, so it belongs after the report's other layout setup.
 */
using System;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native {
    public partial class LocationWeeklyReport : Report {
        /// <summary>
        /// Sets properties on items held in fields of this partial class and wires in the local
        /// helper objects. The table cells, the heading items and the report itself are set here;
        /// item creation happens elsewhere in the class.
        /// </summary>
        private void InitializeChannelAnswerTableParametersAndStyles() {
            // The resource manager reads from the report type's resources. It is used only once,
            // to load the HTML markup of htmlTextBox1, so that text lives in resources and not in
            // code.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationWeeklyReport));
            // Each scale is assigned to exactly one axis below. Category scales place discrete
            // values and numerical scales place measured values, so each axis pairing picks the
            // kind of data it plots.
            Telerik.Reporting.CategoryScale categoryScale47 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale24 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale48 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale25 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale49 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoryScale50 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale26 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale51 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale27 = new Telerik.Reporting.NumericalScale();
            // Both graph groups are used by barSeries1: the first as its category group and the
            // second as its series group. Both group on Fields.Period.
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            // tableGroup14–16 become the three column headers of tblContactChannelWiseAnswer.
            // tableGroup17 and tableGroup18 form its row hierarchy.
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            // The four rules are conditional formats for the table body cells. Two go on the first
            // column and one on each of the other two.
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            // The eight parameters are named, typed and given defaults further down, then added to
            // ReportParameters in this order.
            Telerik.Reporting.ReportParameter reportParameter1 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter2 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter3 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter4 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter5 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter6 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter7 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter8 = new Telerik.Reporting.ReportParameter();
            // Six style rules become the report stylesheet. The four descendant selectors let
            // header and body rules match only items inside a Table.
            Telerik.Reporting.Drawing.StyleRule styleRule52 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.StyleRule styleRule53 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector1 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule54 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector2 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule55 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.StyleRule styleRule56 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector3 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule57 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector4 = new Telerik.Reporting.Drawing.DescendantSelector();
            // 
            // graphAxis54
            // 
            graphAxis54.MajorGridLineStyle.Visible = false;
            graphAxis54.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis54.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis54.MinorGridLineStyle.Visible = false;
            graphAxis54.Name = "graphAxis54";
            // OnTicks places each category on a tick mark rather than between two ticks. A
            // SpacingSlotCount of 0 leaves no empty slot around the categories, so the first and
            // last values sit at the plot edges.
            categoryScale47.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale47.SpacingSlotCount = 0D;
            graphAxis54.Scale = categoryScale47;
            graphAxis54.Style.Visible = false;
            // 
            // graphAxis57
            // 
            graphAxis57.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis57.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis57.MajorGridLineStyle.Visible = false;
            graphAxis57.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis57.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis57.MinorGridLineStyle.Visible = false;
            graphAxis57.Name = "graphAxis57";
            graphAxis57.Scale = numericalScale24;
            graphAxis57.Style.Visible = false;
            // 
            // graphAxis58
            // 
            graphAxis58.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis58.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis58.MajorGridLineStyle.Visible = false;
            graphAxis58.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis58.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis58.MinorGridLineStyle.Visible = false;
            graphAxis58.Name = "graphAxis58";
            // Same on-tick, zero-spacing category layout as graphAxis54, applied to a second
            // hidden category axis.
            categoryScale48.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale48.SpacingSlotCount = 0D;
            graphAxis58.Scale = categoryScale48;
            graphAxis58.Style.Visible = false;
            // 
            // graphAxis65
            // 
            graphAxis65.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis65.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis65.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis65.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis65.MinorGridLineStyle.Visible = false;
            // The Name property is what the report model and any lookup by name see. This axis is
            // found as "GraphAxis2", not by its field name graphAxis65. Its major grid lines are
            // left unset, unlike the hidden ones above.
            graphAxis65.Name = "GraphAxis2";
            graphAxis65.Scale = numericalScale25;
            graphAxis65.Style.Visible = false;
            // 
            // graphAxis66
            // 
            graphAxis66.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis66.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis66.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis66.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis66.MinorGridLineStyle.Visible = false;
            graphAxis66.Name = "GraphAxis1";
            // Only the spacing is set here. PositionMode keeps the scale's default, so categories
            // on this axis are not forced onto ticks as they are on graphAxis54 and graphAxis58.
            categoryScale49.SpacingSlotCount = 0D;
            graphAxis66.Scale = categoryScale49;
            graphAxis66.Style.Visible = false;
            // 
            // graphAxis67
            // 
            graphAxis67.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis67.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis67.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis67.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis67.MinorGridLineStyle.Visible = false;
            // The Name "graphAxis20" differs from the field name graphAxis67, so lookups by name
            // must use "graphAxis20". This axis is not hidden.
            graphAxis67.Name = "graphAxis20";
            graphAxis67.Scale = categoryScale50;
            // 
            // graphAxis68
            // 
            graphAxis68.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis68.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis68.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis68.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis68.MinorGridLineStyle.Visible = false;
            graphAxis68.Name = "graphAxis19";
            graphAxis68.Scale = numericalScale26;
            // This is the only axis here with a title and its own font: "Minuten" in 9 pt Century
            // Gothic. Its numerical scale therefore labels a visible value axis.
            graphAxis68.Style.Font.Name = "Century Gothic";
            graphAxis68.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            graphAxis68.Title = "Minuten";
            // 
            // graphAxis6
            // 
            graphAxis6.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis6.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis6.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis6.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis6.MinorGridLineStyle.Visible = false;
            graphAxis6.Name = "graphAxis6";
            graphAxis6.Scale = categoryScale51;
            // 
            // graphAxis4
            // 
            graphAxis4.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis4.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis4.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            graphAxis4.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            graphAxis4.MinorGridLineStyle.Visible = false;
            graphAxis4.Name = "graphAxis4";
            graphAxis4.Scale = numericalScale27;
            // 
            // cartesianCoordinateSystem1
            // 
            cartesianCoordinateSystem1.Name = "cartesianCoordinateSystem1";
            cartesianCoordinateSystem1.XAxis = graphAxis6;
            cartesianCoordinateSystem1.YAxis = graphAxis4;
            // 
            // barSeries1
            // 
            barSeries1.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            // Category grouping on Fields.Period gives one category slot per distinct period
            // value. The series grouping below uses the same field, so each period is both a
            // category and a series.
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup1.Name = "periodGroup";
            barSeries1.CategoryGroup = graphGroup1;
            barSeries1.CoordinateSystem = cartesianCoordinateSystem1;
            // The label expression is set but its style is hidden, so values are not printed on
            // the bars unless Visible is switched on.
            barSeries1.DataPointLabel = "= (Fields.Value)";
            barSeries1.DataPointLabelStyle.Visible = false;
            // A zero-inch line width removes the outline around each bar while the bars themselves
            // stay visible.
            barSeries1.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            barSeries1.DataPointStyle.Visible = true;
            // The legend item text is the period, but the legend entry style is hidden, so no
            // legend text for this series is shown.
            barSeries1.LegendItem.Style.Visible = false;
            barSeries1.LegendItem.Value = "= Fields.Period";
            barSeries1.Name = "barSeries1";
            // Sorting the series group ascending by Fields.Period fixes the order in which the
            // stacked segments are built. Without it, segment order would follow the data's order.
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup2.Name = "periodGroup1";
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            barSeries1.SeriesGroup = graphGroup2;
            // Each bar's height is Fields.Value, taken per category and series combination.
            barSeries1.Y = "= (Fields.Value)";
            // 
            // tblContactChannelWiseAnswer
            // 
            tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.475568771362305D)));
            tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.220630645751953D)));
            tblContactChannelWiseAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D)));
            // There is a single body row, 0.8326 cm high. It repeats once per record through the
            // detail row group.
            tblContactChannelWiseAnswer.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.8326413035392761D)));
            // Cells are addressed by (row, column). Column 0 shows the channel or answer text,
            // column 1 the total, and column 2 the percentage.
            tblContactChannelWiseAnswer.Body.SetCellContent(0, 0, textBox190);
            tblContactChannelWiseAnswer.Body.SetCellContent(0, 1, textBox196);
            tblContactChannelWiseAnswer.Body.SetCellContent(0, 2, textBox198);
            // Each column group's ReportItem is the header cell printed above that column. Column
            // groups are added in the same left-to-right order as the body columns.
            tableGroup14.ReportItem = textBox199;
            tableGroup15.Name = "group3";
            tableGroup15.ReportItem = textBox200;
            tableGroup16.Name = "group13";
            tableGroup16.ReportItem = textBox201;
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup14);
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup15);
            this.tblContactChannelWiseAnswer.ColumnGroups.Add(tableGroup16);
            // Header cells repeat at the top of every page the table spans. This matters because
            // KeepTogether is false and the table may split.
            this.tblContactChannelWiseAnswer.ColumnHeadersPrintOnEveryPage = true;
            // With a null DataSource the table has no rows at design time. Rows appear only once a
            // data source is set on the table at run time.
            this.tblContactChannelWiseAnswer.DataSource = null;
            // Every cell item must also be in the table's Items collection; setting it as cell
            // content or a group header alone is not enough.
            this.tblContactChannelWiseAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox190,
            this.textBox196,
            this.textBox198,
            this.textBox199,
            this.textBox200,
            this.textBox201});
            // Allowing the table to break across pages means a long channel list continues on the
            // next page rather than moving as a whole.
            this.tblContactChannelWiseAnswer.KeepTogether = false;
            // The table starts at 18.161 cm, just below the htmlTextBox1 block. That block starts
            // at 17.399 cm and is 0.508 cm high, so it ends at 17.907 cm, leaving about 0.25 cm of
            // gap.
            this.tblContactChannelWiseAnswer.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0D), Unit.Cm(18.161165237426758D));
            this.tblContactChannelWiseAnswer.Name = "tblContactChannelWiseAnswer";
            // With an empty NoDataMessage, the dashed border, Firebrick colour and centred 11 pt
            // font of NoDataStyle apply to no text. Those styles only take effect if a message is
            // entered here.
            this.tblContactChannelWiseAnswer.NoDataMessage = "";
            this.tblContactChannelWiseAnswer.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.tblContactChannelWiseAnswer.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactChannelWiseAnswer.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactChannelWiseAnswer.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactChannelWiseAnswer.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactChannelWiseAnswer.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The outer "Detail" group uses a null grouping expression, which yields one row per
            // data record. The inner "group1" is its child and holds the actual body row.
            tableGroup17.Name = "group1";
            tableGroup18.ChildGroups.Add(tableGroup17);
            tableGroup18.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup18.Name = "Detail";
            this.tblContactChannelWiseAnswer.RowGroups.Add(tableGroup18);
            // The height follows from the rows. A 0.9295 cm header row plus a 0.8326 cm body row
            // gives 1.7621 cm, and the width equals the column sum of 19.3366 cm.
            this.tblContactChannelWiseAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.33661651611328D), Unit.Cm(1.762100338935852D));
            // All borders are transparent and none, except a dashed light-gray bottom. This draws
            // a thin separator under the table. The same pattern on each cell draws a separator
            // under every row.
            this.tblContactChannelWiseAnswer.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactChannelWiseAnswer.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactChannelWiseAnswer.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.tblContactChannelWiseAnswer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblContactChannelWiseAnswer.Style.Font.Name = "Century Gothic";
            // This style name matches styleRule52 in the stylesheet. The locally set borders and
            // font above take precedence over that rule's solid black border and Tahoma font.
            this.tblContactChannelWiseAnswer.StyleName = "Normal.TableNormal";
            // 
            // textBox190
            // 
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule1.Style.Font.Bold = true;
            // Both filters must hold, so only rows that are neither a channel nor a location get
            // the 1-inch left indent. For example, a channel row stays at 0.1 in and bold. An
            // answer row (IsChannel False, IsLocation False) moves to 1 in. A location row
            // (IsChannel False, IsLocation True) matches neither rule and stays plain at 0.1 in.
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsLocation", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule2.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(1D);
            // Both rules go on the first column only. The indent makes answer rows appear nested
            // under their channel, and it replaces the cell's base padding of 0.1 in when it
            // applies.
            this.textBox190.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1,
            formattingRule2});
            this.textBox190.KeepTogether = false;
            this.textBox190.Name = "textBox190";
            this.textBox190.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(12.475570678710938D), Unit.Cm(0.8326413035392761D));
            this.textBox190.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox190.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox190.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox190.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox190.Style.Font.Name = "Century Gothic";
            // This base left padding of 0.1 in is what rows get when formattingRule2 does not
            // match.
            this.textBox190.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox190.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox190.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox190.StyleName = "Normal.TableBody";
            // The text is Fields.ChannelAnswer from each record. The same column holds channel
            // names and answer names, with IsChannel and IsLocation deciding how each row is
            // styled.
            this.textBox190.Value = "= Fields.ChannelAnswer";
            // 
            // textBox196
            // 
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule3.Style.Font.Bold = true;
            this.textBox196.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
            this.textBox196.KeepTogether = false;
            this.textBox196.Name = "textBox196";
            this.textBox196.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.2206313610076904D), Unit.Cm(0.8326413035392761D));
            this.textBox196.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox196.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox196.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox196.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox196.Style.Font.Name = "Century Gothic";
            this.textBox196.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox196.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox196.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox196.StyleName = "Normal.TableBody";
            // The Total column shows Fields.Total centred, in bold on channel rows.
            this.textBox196.Value = "= Fields.Total";
            // 
            // textBox198
            // 
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule4.Style.Font.Bold = true;
            this.textBox198.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            // The "{0:0.00}" format always shows two decimals. For example, 12.3 prints as "12.30"
            // and 7 prints as "7.00".
            this.textBox198.Format = "{0:0.00}";
            this.textBox198.KeepTogether = false;
            this.textBox198.Name = "textBox198";
            this.textBox198.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.640416383743286D), Unit.Cm(0.8326413035392761D));
            this.textBox198.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox198.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox198.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox198.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox198.Style.Font.Name = "Century Gothic";
            this.textBox198.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox198.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox198.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox198.StyleName = "Normal.TableBody";
            // The Percentage column shows Fields.Percentage, formatted as above, centred and bold
            // on channel rows.
            this.textBox198.Value = "= Fields.Percentage";
            // 
            // textBox199
            // 
            this.textBox199.Name = "textBox199";
            this.textBox199.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(12.475570678710938D), Unit.Cm(0.9294590353965759D));
            // The header cells share a lavender background and a dashed bottom border. Their
            // 0.9295 cm height is what makes the header row taller than the body row.
            this.textBox199.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox199.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox199.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox199.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox199.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox199.Style.Font.Name = "Century Gothic";
            this.textBox199.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox199.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox199.StyleName = "Normal.TableHeader";
            // Header text for the first column. Its width of 12.4756 cm matches the first body
            // column so the header aligns with the cells below it.
            this.textBox199.Value = "Channel / Answer";
            // 
            // textBox200
            // 
            this.textBox200.Name = "textBox200";
            this.textBox200.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.2206313610076904D), Unit.Cm(0.9294590353965759D));
            this.textBox200.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox200.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox200.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox200.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox200.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox200.Style.Font.Name = "Century Gothic";
            this.textBox200.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox200.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox200.StyleName = "Normal.TableHeader";
            this.textBox200.Value = "Total";
            // 
            // textBox201
            // 
            this.textBox201.Name = "textBox201";
            this.textBox201.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.640416383743286D), Unit.Cm(0.9294590353965759D));
            this.textBox201.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox201.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox201.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox201.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox201.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox201.Style.Font.Name = "Century Gothic";
            this.textBox201.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox201.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox201.StyleName = "Normal.TableHeader";
            this.textBox201.Value = "Percentage";
            // 
            // htmlTextBox1
            // 
            this.htmlTextBox1.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0D), Unit.Cm(17.3991641998291D));
            this.htmlTextBox1.Name = "htmlTextBox1";
            this.htmlTextBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.htmlTextBox1.Style.Font.Name = "Century Gothic";
            this.htmlTextBox1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            // The HTML markup comes from the report's resources under the key
            // "htmlTextBox1.Value". That resource entry must exist, or loading the text at this
            // line fails.
            this.htmlTextBox1.Value = resources.GetString("htmlTextBox1.Value");
            // 
            // shape25
            // 
            this.shape25.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0D), Unit.Cm(16.10799789428711D));
            this.shape25.Name = "shape25";
            // An east–west line shape draws a single horizontal line across the 19.558 cm width.
            // The line's colour comes from Style.Color below.
            this.shape25.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape25.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape25.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line uses the same RGB colour as the section title, so the title and its rule
            // match.
            this.shape25.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtContactChannelAnswerRelationDescription
            // 
            this.txtContactChannelAnswerRelationDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0D), Unit.Cm(16.38316535949707D));
            this.txtContactChannelAnswerRelationDescription.Name = "txtContactChannelAnswerRelationDescription";
            this.txtContactChannelAnswerRelationDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtContactChannelAnswerRelationDescription.Style.Font.Name = "Century Gothic";
            this.txtContactChannelAnswerRelationDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactChannelAnswerRelationDescription.Value = "Contact channel - answer relation description";
            // 
            // txtContactChannelAnswerRelationTitle
            // 
            this.txtContactChannelAnswerRelationTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(6.1417317390441895D));
            this.txtContactChannelAnswerRelationTitle.Name = "txtContactChannelAnswerRelationTitle";
            this.txtContactChannelAnswerRelationTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The title is 14 pt, bottom-aligned, and uses the same colour as shape25. Strikeout
            // and underline are set off explicitly.
            this.txtContactChannelAnswerRelationTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactChannelAnswerRelationTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactChannelAnswerRelationTitle.Style.Font.Strikeout = false;
            this.txtContactChannelAnswerRelationTitle.Style.Font.Underline = false;
            this.txtContactChannelAnswerRelationTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactChannelAnswerRelationTitle.Value = "Contact channel - answer relation";
            // 
            // Dashboard
            // 
            this.DataSource = null;
            // The report consists of the header, detail and footer sections, in that order.
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.header,
            this.detail,
            this.footer});
            // The model name is "Dashboard", which differs from the class name. Code that finds
            // the report by Name must use "Dashboard".
            this.Name = "Dashboard";
            // Pages are A4 in landscape with the margins given in cm. The report width set at the
            // end must fit within the page width minus the side margins.
            this.PageSettings.Landscape = true;
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Unit.Cm(0.5D), Unit.Cm(0.5D), Unit.Cm(1D), Unit.Cm(1D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // StartDate and EndDate are typed DateTime, so their default strings are parsed as
            // dates when the parameters are resolved.
            reportParameter1.Name = "StartDate";
            reportParameter1.Type = Telerik.Reporting.ReportParameterType.DateTime;
            reportParameter1.Value = "01/01/2011";
            reportParameter2.Name = "EndDate";
            reportParameter2.Type = Telerik.Reporting.ReportParameterType.DateTime;
            reportParameter2.Value = "12/31/2011";
            reportParameter3.Name = "Title";
            reportParameter3.Value = "Jaarrapport 2011";
            reportParameter4.Name = "Department";
            // Department and ReportSettings get names only, with no type or default. They keep the
            // parameter's default type and are left without a value unless one is supplied.
            reportParameter5.Name = "ReportSettings";
            // IncludeWeekend is Boolean with the string default "false". It is parsed to a Boolean
            // value, just as the dates are parsed to DateTime values.
            reportParameter6.Name = "IncludeWeekend";
            reportParameter6.Type = Telerik.Reporting.ReportParameterType.Boolean;
            reportParameter6.Value = "false";
            // Role and LocalGroup default to empty strings rather than having no value at all.
            reportParameter7.Name = "Role";
            reportParameter7.Value = "";
            reportParameter8.Name = "LocalGroup";
            reportParameter8.Value = "";
            // Parameters are added in the order they were declared above, which sets their order
            // in the report's ReportParameters collection.
            this.ReportParameters.Add(reportParameter1);
            this.ReportParameters.Add(reportParameter2);
            this.ReportParameters.Add(reportParameter3);
            this.ReportParameters.Add(reportParameter4);
            this.ReportParameters.Add(reportParameter5);
            this.ReportParameters.Add(reportParameter6);
            this.ReportParameters.Add(reportParameter7);
            this.ReportParameters.Add(reportParameter8);
            // The report-level font applies where an item sets no font and no stylesheet rule
            // matches. The table items here set Century Gothic locally.
            this.Style.BackgroundColor = System.Drawing.Color.White;
            this.Style.Font.Name = "Segoe UI Semibold";
            // This rule matches Table items whose StyleName is "Normal.TableNormal", such as
            // tblContactChannelWiseAnswer. It supplies a solid 1-pixel black border and 9 pt black
            // Tahoma.
            styleRule52.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.Table), "Normal.TableNormal")});
            styleRule52.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule52.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule52.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule52.Style.Color = System.Drawing.Color.Black;
            styleRule52.Style.Font.Name = "Tahoma";
            styleRule52.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // A descendant selector matches an item styled "Normal.TableHeader" only when it sits
            // inside a Table. The header cells above qualify, so they get 10 pt Tahoma, middle
            // alignment and solid borders wherever their own style does not override them.
            descendantSelector1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Normal.TableHeader")});
            styleRule53.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector1});
            styleRule53.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule53.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule53.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule53.Style.Font.Name = "Tahoma";
            styleRule53.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            styleRule53.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same pattern for "Normal.TableBody": body cells inside a Table get 9 pt Tahoma and
            // solid 1-pixel black borders, unless their local style sets those values.
            descendantSelector2.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Normal.TableBody")});
            styleRule54.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector2});
            styleRule54.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule54.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule54.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule54.Style.Font.Name = "Tahoma";
            styleRule54.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The "Office.*" rules mirror the Normal set with Calibri fonts and their own RGB
            // colours. They apply to table items whose StyleName begins with "Office.".
            styleRule55.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.Table), "Office.TableNormal")});
            styleRule55.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule55.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule55.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule55.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(34)))), ((int)(((byte)(77)))));
            styleRule55.Style.Font.Name = "Calibri";
            styleRule55.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            descendantSelector3.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Office.TableHeader")});
            styleRule56.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector3});
            // The Office header rule adds a background colour, which the Normal header rule does
            // not set.
            styleRule56.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(167)))), ((int)(((byte)(227)))));
            styleRule56.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule56.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule56.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule56.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(34)))), ((int)(((byte)(77)))));
            styleRule56.Style.Font.Name = "Calibri";
            styleRule56.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            styleRule56.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            descendantSelector4.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Office.TableBody")});
            styleRule57.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector4});
            styleRule57.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule57.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule57.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule57.Style.Font.Name = "Calibri";
            styleRule57.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // All six rules go into the report stylesheet in one call. Items pick them up by type,
            // by StyleName and, for header and body cells, by sitting inside a Table.
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule52,
            styleRule53,
            styleRule54,
            styleRule55,
            styleRule56,
            styleRule57});
            // Centimetres become the report's unit, matching most of the positions and sizes set
            // above.
            this.UnitOfMeasure = Telerik.Reporting.Drawing.UnitType.Cm;
            // The report body is 20.396 cm wide, enough for the 19.558 cm rule and the 19.337 cm
            // table, which both start at 0 cm.
            this.Width = Telerik.Reporting.Drawing.Unit.Cm(20.39618682861328D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

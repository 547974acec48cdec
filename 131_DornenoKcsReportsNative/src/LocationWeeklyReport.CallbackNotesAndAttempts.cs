/*
 * Builds the layout, data bindings and styles for the report's callback sections: a callback-notes
 * panel with a cross-tab and a clustered bar graph, an average-handling-time panel with a
 * five-column detail table, a failed-attempts panel with a cross-tab and a total caption, and the
 * start of the created cases/documents panel. Each panel is filled with its child items and then
 * each child is positioned relative to the panel's top-left corner. The panels are stacked end to
 * end down the page, each starting where the previous one ends. Grouping, sorting and filter
 * expressions refer to data fields, so the data has to supply those fields.
 */
using System.ComponentModel;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationWeeklyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Sets properties on report items already held in the report's fields, so each of those
        /// fields must hold an instance before this runs or the first property access throws. Local
        /// formatting rules, graph and table groups, titles and scales are created here and
        /// attached before the method returns.
        /// </summary>
        private void InitializeCallbackNotesAndAttempts()
        {
            // Looks up resources tied to the report type; each GetString key below is the item
            // name plus ".Value", and a key with no matching entry yields null text rather than an
            // exception.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationWeeklyReport));
            // Two separate rule objects carry the same bold-on-question filter. One goes to
            // textBox178 and the other to textBox176, so changing one cell's emphasis does not
            // affect the other.
            Telerik.Reporting.Drawing.FormattingRule styleRule40 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule styleRule41 = new Telerik.Reporting.Drawing.FormattingRule();
            // Category grouping for the bar graph. Every bar cluster along the X axis belongs to
            // one distinct Location.
            Telerik.Reporting.GraphGroup graphGroup43 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle9 = new Telerik.Reporting.GraphTitle();
            // The category scale goes on the X axis and the numerical scale on the Y axis, which
            // matches location names across the bottom and numeric values up the side.
            Telerik.Reporting.CategoryScale categoryScale9 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale9 = new Telerik.Reporting.NumericalScale();
            // Series grouping for the bar graph. Each distinct Period becomes its own series, so
            // each location's cluster gets one bar per period.
            Telerik.Reporting.GraphGroup graphGroup44 = new Telerik.Reporting.GraphGroup();
            // Sixteen table groups are used. 124 and 125 are the columns and rows of the
            // callback-notes cross-tab. 126 to 135 are five header-plus-child column pairs for the
            // handling-time table. 136 and 137 are its detail row. 138 and 139 are the columns and
            // rows of the failed-attempts cross-tab.
            Telerik.Reporting.TableGroup tableGroup124 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup125 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup126 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup127 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup128 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup129 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup130 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup131 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup132 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup133 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup134 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup135 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup136 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup137 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup138 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup139 = new Telerik.Reporting.TableGroup();
            // The filter is tested per data row. Rows where IsQuestion compares equal to true get
            // the rule's style, and all other rows keep the cell's normal weight.
            styleRule40.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "true"));
            styleRule40.Style.Font.Bold = true;
            // Conditional rules overlay the base style rather than replacing it, so only the font
            // weight changes and borders, alignment and padding stay as set below.
            this.textBox178.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                styleRule40});
            // Lets the text box break across a page boundary instead of being moved whole to the
            // next page.
            this.textBox178.KeepTogether = false;
            this.textBox178.Name = "textBox178";
            // The box is 3.22 cm wide and 0.83 cm tall. The height matches textBox176 so the two
            // cells line up in the same row.
            this.textBox178.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2206313610076904D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
            // Only the bottom edge is drawn. The default border is None and transparent, so each
            // row shows a single light-gray underline.
            this.textBox178.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox178.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox178.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox178.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox178.Style.Font.Name = "Century Gothic";
            // The 0.1 inch (0.254 cm) left padding narrows the text area, so centred text sits
            // about 0.127 cm right of the box's true centre.
            this.textBox178.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox178.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox178.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The named style from the report's style sheet supplies defaults. The explicit Style
            // settings above override it property by property.
            this.textBox178.StyleName = "Normal.TableBody";
            // Shows the row's Total field unformatted, unlike the Percentage cell next to it,
            // which gets a two-decimal format.
            this.textBox178.Value = "= Fields.Total";
            styleRule41.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "true"));
            styleRule41.Style.Font.Bold = true;
            // Same bold-on-question rule as textBox178, so a question row is bold in both its
            // Total and Percentage cells.
            this.textBox176.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                styleRule41});
            // Two fixed decimals, rounded. For example, 12.5 prints as 12.50 and 3.14159 as 3.14.
            // No percent sign is added, so a stored fraction such as 0.256 appears as 0.26.
            this.textBox176.Format = "{0:0.00}";
            this.textBox176.KeepTogether = false;
            this.textBox176.Name = "textBox176";
            // 3.64 cm wide, slightly wider than the 3.22 cm Total cell, and with the same 0.83 cm
            // height so both cells share one row line.
            this.textBox176.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6404163837432861D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
            this.textBox176.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox176.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox176.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox176.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox176.Style.Font.Name = "Century Gothic";
            this.textBox176.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox176.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox176.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox176.StyleName = "Normal.TableBody";
            this.textBox176.Value = "= Fields.Percentage";
            // Placed at 12.20 cm from the top of its container, 0.185 cm from the left, as a
            // full-width 19.05 cm one-line caption.
            this.txtContactPerQuestionTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18520833551883698D), Telerik.Reporting.Drawing.Unit.Cm(12.197498321533203D));
            this.txtContactPerQuestionTotalCaption.Name = "txtContactPerQuestionTotalCaption";
            this.txtContactPerQuestionTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtContactPerQuestionTotalCaption.Style.Font.Name = "Century Gothic";
            this.txtContactPerQuestionTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            // The caption text comes from the report's resources rather than a literal.
            this.txtContactPerQuestionTotalCaption.Value = resources.GetString("txtContactPerQuestionTotalCaption.Value");
            // Adding the children before configuring them works because the panel keeps references
            // to the same objects, so the property settings that follow still apply to the items
            // it renders.
            this.panelCallbackNotes.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtCallbackNotesDescription,
                this.txtCallbackNotesTitle,
                this.shape7,
                this.txtTotalCallbackNotesCreated,
                this.grphTasksStatusCount,
                this.tblCreatedCallbackNotes});
            // Starts at 62.44 inches. Its height of 12.954 cm is 5.10 inches, so it ends at 67.54
            // inches, exactly where the handling-time panel begins. Changing this height means
            // shifting every later panel by the same amount.
            this.panelCallbackNotes.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010456721298396587D), Telerik.Reporting.Drawing.Unit.Inch(62.43862533569336D));
            this.panelCallbackNotes.Name = "panelCallbackNotes";
            // 19.571 cm wide, the same width used for all four panels in this method, so they
            // align as one column.
            this.panelCallbackNotes.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(12.953989028930664D));
            // Sits at 0.979 cm, just below the rule line. That line starts at 0.762 cm and is
            // 0.072 inches (0.183 cm) tall, ending at 0.945 cm, which leaves about 0.034 cm of
            // gap.
            this.txtCallbackNotesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtCallbackNotesDescription.Name = "txtCallbackNotesDescription";
            this.txtCallbackNotesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCallbackNotesDescription.Style.Font.Name = "Century Gothic";
            // Body text uses 9 point in the description boxes, against 10 point for the total
            // captions and 14 point for section titles.
            this.txtCallbackNotesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The description text is loaded from resources by key, in the same way as the total
            // caption.
            this.txtCallbackNotesDescription.Value = resources.GetString("txtCallbackNotesDescription.Value");
            // Top 0.083 inches (0.212 cm) plus height 0.2 inches (0.508 cm) puts the title's
            // bottom at 0.720 cm, just above the rule at 0.762 cm.
            this.txtCallbackNotesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtCallbackNotesTitle.Name = "txtCallbackNotesTitle";
            this.txtCallbackNotesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // This RGB triple 176, 21, 19 is repeated on every section title and rule line in this
            // method. A colour change has to be made at each of them to keep the sections
            // matching.
            this.txtCallbackNotesTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackNotesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackNotesTitle.Style.Font.Strikeout = false;
            this.txtCallbackNotesTitle.Style.Font.Underline = false;
            // Bottom alignment pushes the title text down against the rule line beneath it.
            this.txtCallbackNotesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackNotesTitle.Value = "Callback notes";
            // The rule starts at the panel's left edge (x 0) and spans 19.558 cm, just short of
            // the 19.571 cm panel width.
            this.shape7.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape7.Name = "shape7";
            // A line shape running east to west draws a horizontal rule. Its colour comes from
            // Style.Color; the background colour only fills the shape's box.
            this.shape7.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // The width is in centimetres and the height in inches (0.072 inches is about 0.183
            // cm). The same mixed units are repeated for shape8, shape9 and shape10.
            this.shape7.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape7.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape7.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // Placed at 3.81 cm, below the cross-tab, whose design height ends at 3.56 cm, and
            // above the graph, which starts at 4.57 cm.
            this.txtTotalCallbackNotesCreated.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(3.8100059032440186D));
            this.txtTotalCallbackNotesCreated.Name = "txtTotalCallbackNotesCreated";
            this.txtTotalCallbackNotesCreated.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.159875869750977D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalCallbackNotesCreated.Style.Font.Name = "Century Gothic";
            this.txtTotalCallbackNotesCreated.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            // Resource-backed caption text. Nothing in this method binds it to a data expression.
            this.txtTotalCallbackNotesCreated.Value = resources.GetString("txtTotalCallbackNotesCreated.Value");
            // Grouping by the Location field gives one category slot on the X axis per distinct
            // location value.
            graphGroup43.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            // The group's internal name is what expressions and the designer use to refer to this
            // category group.
            graphGroup43.Name = "ctgGrpTasksStatus";
            this.grphTasksStatusCount.CategoryGroups.Add(graphGroup43);
            // The coordinate system ties the graph to its X and Y axes. barSeries7 is linked to
            // the same system further down, so the series is drawn against those axes.
            this.grphTasksStatusCount.CoordinateSystems.Add(this.cartesianCoordinateSystem6);
            // No data source is bound here. It has to be assigned before rendering, or the graph
            // renders its no-data state styled below.
            this.grphTasksStatusCount.DataSource = null;
            // Placing the legend on the left centre takes horizontal space from the plot area,
            // which is then narrower than the graph's 19.10 cm width.
            this.grphTasksStatusCount.Legend.Position = Telerik.Reporting.GraphItemPosition.LeftCenter;
            this.grphTasksStatusCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A zero line width means the legend outline has no visible stroke even though a
            // colour is set. The plot area uses the same setting further down.
            this.grphTasksStatusCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Starts at 4.57 cm inside the panel. With its 7.87 cm height it ends at 12.45 cm,
            // within the panel's 12.95 cm height.
            this.grphTasksStatusCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21166665852069855D), Telerik.Reporting.Drawing.Unit.Cm(4.5719947814941406D));
            this.grphTasksStatusCount.Name = "grphTasksStatusCount";
            this.grphTasksStatusCount.NoDataMessage = "";
            // These styles only show when the graph has no data. They give a solid border and red
            // centred text in place of the plot.
            this.grphTasksStatusCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphTasksStatusCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphTasksStatusCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphTasksStatusCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphTasksStatusCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphTasksStatusCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphTasksStatusCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphTasksStatusCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // One bar series; series grouping then splits it into one coloured bar set per Period
            // value.
            this.grphTasksStatusCount.Series.Add(this.barSeries7);
            this.grphTasksStatusCount.SeriesGroups.Add(graphGroup44);
            // 0.212 cm left offset plus 19.10 cm width ends at 19.31 cm, inside the 19.571 cm
            // panel.
            this.grphTasksStatusCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.101171493530273D), Telerik.Reporting.Drawing.Unit.Cm(7.8739957809448242D));
            this.grphTasksStatusCount.Style.Font.Name = "Century Gothic";
            this.grphTasksStatusCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Ten pixels of padding on each side shrink the drawing area by 20 pixels in each
            // dimension.
            this.grphTasksStatusCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // A title is attached but hidden, so no heading is drawn above the plot and its text
            // never appears.
            graphTitle9.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle9.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle9.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle9.Style.Visible = false;
            graphTitle9.Text = "graph1";
            this.grphTasksStatusCount.Titles.Add(graphTitle9);
            this.cartesianCoordinateSystem6.Name = "cartesianCoordinateSystem6";
            // Binds the category axis as X and the numerical axis as Y. Swapping them would turn
            // the columns into horizontal bars.
            this.cartesianCoordinateSystem6.XAxis = this.graphAxis83;
            this.cartesianCoordinateSystem6.YAxis = this.graphAxis84;
            // 315 degrees is the same as minus 45, so location labels slant diagonally. This lets
            // long names fit under narrow clusters.
            this.graphAxis83.LabelAngle = 315;
            this.graphAxis83.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis83.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis83.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis83.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // Only major grid lines are drawn. Minor lines have colour and width set but stay
            // hidden.
            this.graphAxis83.MinorGridLineStyle.Visible = false;
            this.graphAxis83.Name = "GraphAxis1";
            this.graphAxis83.Scale = categoryScale9;
            this.graphAxis84.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis84.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis84.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis84.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis84.MinorGridLineStyle.Visible = false;
            this.graphAxis84.Name = "GraphAxis2";
            this.graphAxis84.Scale = numericalScale9;
            // Clustered mode places each period's bar side by side within a location, rather than
            // stacking or overlapping them.
            this.barSeries7.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            // The series has to share the graph's category group so its bars land in the matching
            // location slots.
            this.barSeries7.CategoryGroup = graphGroup43;
            this.barSeries7.CoordinateSystem = this.cartesianCoordinateSystem6;
            // Each legend entry is labelled with the Period of its series group, so the legend
            // reads as a key of periods.
            this.barSeries7.LegendItem.Value = "= Fields.Period";
            graphGroup44.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup44.Name = "srsGrpTaskStatus";
            // Periods are ordered ascending, so the bars inside each cluster and the legend
            // entries follow the same order.
            graphGroup44.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries7.SeriesGroup = graphGroup44;
            // Bar height is the row's Value field. For example, Location A with Period 1 at value
            // 7 draws a bar 7 units high in A's cluster.
            this.barSeries7.Y = "= (Fields.Value)";
            // One body column, 1.1 inches wide, which becomes one column per Period once the
            // column group repeats it.
            this.tblCreatedCallbackNotes.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D)));
            // The body row height of 0.232 inches plus the 0.268 inch corner height gives the
            // table's 0.5 inch design height.
            this.tblCreatedCallbackNotes.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D)));
            this.tblCreatedCallbackNotes.Body.SetCellContent(0, 0, this.textBox52);
            // Columns are grouped by Period: each distinct period adds a column headed by
            // textBox67.
            tableGroup124.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup124.Name = "columnGroup";
            // The group's header cell. It repeats once per period at the top of each generated
            // column.
            tableGroup124.ReportItem = this.textBox67;
            this.tblCreatedCallbackNotes.ColumnGroups.Add(tableGroup124);
            // The top-left corner cell sits above the row headers and labels them as locations.
            this.tblCreatedCallbackNotes.Corner.SetCellContent(0, 0, this.textBox68);
            // All four cells must be listed in the table's item collection as well as placed as
            // cell content or group headers, or the table has no ownership of them.
            this.tblCreatedCallbackNotes.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox52,
                this.textBox67,
                this.textBox68,
                this.textBox69});
            // The cross-tab may split across pages when many locations make it tall.
            this.tblCreatedCallbackNotes.KeepTogether = false;
            // 0.9 inches (2.286 cm) down the panel, below the description box, which ends at 1.995
            // cm.
            this.tblCreatedCallbackNotes.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1041666641831398D), Telerik.Reporting.Drawing.Unit.Inch(0.8999989628791809D));
            this.tblCreatedCallbackNotes.Name = "tblCreatedCallbackNotes";
            // When no rows arrive, the table shows its no-data text with this solid border and red
            // centred style instead of the grid.
            this.tblCreatedCallbackNotes.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCreatedCallbackNotes.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCreatedCallbackNotes.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCreatedCallbackNotes.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCreatedCallbackNotes.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCreatedCallbackNotes.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Rows are grouped by Location. Together with the Period columns, each body cell shows
            // Value for one location and period pair.
            tableGroup125.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup125.Name = "rowGroup";
            tableGroup125.ReportItem = this.textBox69;
            this.tblCreatedCallbackNotes.RowGroups.Add(tableGroup125);
            // Design size 2.2 inches by 0.5 inches: corner plus one column across, header plus one
            // row down. Generated columns and rows widen and lengthen it at render time.
            this.tblCreatedCallbackNotes.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.200000047683716D), Telerik.Reporting.Drawing.Unit.Inch(0.5D));
            // The light-gray colour applies to the bottom edge only. The default border colour is
            // transparent, so the solid border style leaves only the bottom visible.
            this.tblCreatedCallbackNotes.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCreatedCallbackNotes.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCreatedCallbackNotes.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCreatedCallbackNotes.Style.Font.Name = "Century Gothic";
            this.tblCreatedCallbackNotes.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblCreatedCallbackNotes.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCreatedCallbackNotes.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox52.Name = "textBox52";
            // The cell matches the body column width (1.1 inches) and row height (0.232 inches)
            // exactly.
            this.textBox52.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D));
            this.textBox52.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox52.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox52.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox52.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Each generated cell shows Value for that cell's location and period.
            this.textBox52.Value = "= Fields.Value";
            this.textBox68.Name = "textBox68";
            // 0.268 inches tall, setting the header row height. Adding it to the 0.232 inch body
            // row gives the table's 0.5 inches.
            this.textBox68.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
            // The lavender background marks the corner header cell.
            this.textBox68.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox68.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox68.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A fixed label rather than a field, naming what the row headers below contain.
            this.textBox68.Value = "Location";
            // A second panel with the same title, rule and description pattern, and a single
            // detail table in place of a cross-tab and graph.
            this.panelCallbackNotesAverageHandlingTime.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtCallbackNotesAverageHandlingTimeDescription,
                this.txtCallbackNotesAverageHandlingTimeTitle,
                this.shape8,
                this.tblCallbackNotesAverageHandlingTime});
            // Starts at 67.54 inches. Its 4.826 cm height is 1.90 inches, so it ends at 69.44
            // inches, where the failed-attempts panel begins.
            this.panelCallbackNotesAverageHandlingTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010456721298396587D), Telerik.Reporting.Drawing.Unit.Inch(67.53870391845703D));
            this.panelCallbackNotesAverageHandlingTime.Name = "panelCallbackNotesAverageHandlingTime";
            this.panelCallbackNotesAverageHandlingTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(4.825809001922607D));
            this.txtCallbackNotesAverageHandlingTimeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtCallbackNotesAverageHandlingTimeDescription.Name = "txtCallbackNotesAverageHandlingTimeDescription";
            // Only 0.545 cm tall, so it holds a single line. It ends at 1.524 cm, above the table
            // at 1.778 cm.
            this.txtCallbackNotesAverageHandlingTimeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.54504066705703735D));
            this.txtCallbackNotesAverageHandlingTimeDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesAverageHandlingTimeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The text is an inline HTML literal, not a resource lookup. The nested spans set the
            // font size inside the markup, so the 9 point style size above is applied together
            // with the inline sizes.
            this.txtCallbackNotesAverageHandlingTimeDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\"><p>De terugbelnotities" +
                " die in deze periode zijn afgehandeld, duurden van aanmaak tot afhandeling gemid" +
                "deld:</p></span></span>";
            this.txtCallbackNotesAverageHandlingTimeTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtCallbackNotesAverageHandlingTimeTitle.Name = "txtCallbackNotesAverageHandlingTimeTitle";
            this.txtCallbackNotesAverageHandlingTimeTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Strikeout = false;
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Underline = false;
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackNotesAverageHandlingTimeTitle.Value = "Callback notes average handling time";
            // Same rule placement as shape7, at 0.762 cm from the panel top, so both sections have
            // identical headers.
            this.shape8.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape8.Name = "shape8";
            this.shape8.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape8.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape8.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape8.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // Five fixed columns adding up to 18.944 cm: 3.823 for the first column, three at
            // 3.821 and 3.660 for the last. This equals the table width set further down.
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.8225791454315186D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6601181030273438D)));
            // One body row of 0.840 cm, repeated per data record by the detail row group.
            this.tblCallbackNotesAverageHandlingTime.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D)));
            // Cells are placed by explicit column index, so the call order does not matter. Column
            // 0 is Location, 1 is Value, 2 and 3 are paired totals, and 4 is Total.
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 0, this.textBox64);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 4, this.textBox74);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 3, this.textBox75);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 2, this.textBox76);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 1, this.textBox78);
            // Each column here is a static header group with one unnamed-grouping child. There are
            // no Groupings, so every column appears exactly once whatever the data.
            tableGroup127.Name = "group4";
            // Nesting a child group under the header group ties the header cell above to the
            // single body column beneath it.
            tableGroup126.ChildGroups.Add(tableGroup127);
            tableGroup126.ReportItem = this.textBox79;
            tableGroup129.Name = "group5";
            tableGroup128.ChildGroups.Add(tableGroup129);
            tableGroup128.Name = "group3";
            tableGroup128.ReportItem = this.textBox80;
            tableGroup131.Name = "group6";
            tableGroup130.ChildGroups.Add(tableGroup131);
            tableGroup130.Name = "group2";
            tableGroup130.ReportItem = this.textBox81;
            tableGroup133.Name = "group7";
            tableGroup132.ChildGroups.Add(tableGroup133);
            tableGroup132.Name = "group";
            tableGroup132.ReportItem = this.textBox82;
            tableGroup135.Name = "group8";
            tableGroup134.ChildGroups.Add(tableGroup135);
            tableGroup134.ReportItem = this.textBox83;
            // Column groups are added in the order that fixes their left-to-right position:
            // textBox79 heads column 0 through to textBox83 over column 4.
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup126);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup128);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup130);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup132);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup134);
            // No data source is bound here. One must be assigned before rendering, otherwise the
            // table shows its no-data style.
            this.tblCallbackNotesAverageHandlingTime.DataSource = null;
            // All ten cells, five body and five header, are registered in the table's items.
            this.tblCallbackNotesAverageHandlingTime.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox64,
                this.textBox74,
                this.textBox75,
                this.textBox76,
                this.textBox78,
                this.textBox79,
                this.textBox80,
                this.textBox81,
                this.textBox82,
                this.textBox83});
            // Allows the table to split across pages when it has many detail rows.
            this.tblCallbackNotesAverageHandlingTime.KeepTogether = false;
            // 0.291 cm from the left plus the 18.944 cm width ends at 19.235 cm, inside the 19.571
            // cm panel.
            this.tblCallbackNotesAverageHandlingTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104167222976685D), Telerik.Reporting.Drawing.Unit.Cm(1.7780051231384277D));
            this.tblCallbackNotesAverageHandlingTime.Name = "tblCallbackNotesAverageHandlingTime";
            this.tblCallbackNotesAverageHandlingTime.NoDataMessage = "";
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackNotesAverageHandlingTime.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup137.Name = "group1";
            tableGroup136.ChildGroups.Add(tableGroup137);
            // A grouping with a null expression makes this a detail group, so each data record
            // produces its own body row instead of being merged by a key.
            tableGroup136.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup136.Name = "Detail";
            // With the detail group as the only row group, row count equals record count, and an
            // empty source gives no body rows.
            this.tblCallbackNotesAverageHandlingTime.RowGroups.Add(tableGroup136);
            // 1.778 cm tall: the 0.840 cm body row leaves about 0.938 cm for the header row.
            this.tblCallbackNotesAverageHandlingTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.94426155090332D), Telerik.Reporting.Drawing.Unit.Cm(1.7780038118362427D));
            this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblCallbackNotesAverageHandlingTime.Style.Font.Name = "Century Gothic";
            // The named table style gives defaults. The bottom-only light-gray border set just
            // above overrides its border settings.
            this.tblCallbackNotesAverageHandlingTime.StyleName = "Normal.TableNormal";
            this.textBox64.Name = "textBox64";
            // Width 3.823 cm, matching column 0. Each body cell in this table has the same 0.840
            // cm height so the row is even.
            this.textBox64.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8225793838500977D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox64.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox64.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox64.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox64.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox64.Style.Font.Name = "Century Gothic";
            this.textBox64.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox64.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox64.StyleName = "Normal.TableBody";
            // First column shows the record's location, so each row reads as one location's
            // figures.
            this.textBox64.Value = "= Fields.Location";
            this.textBox74.Name = "textBox74";
            // Width 3.660 cm, matching the narrower last column it occupies.
            this.textBox74.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.66011905670166D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox74.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox74.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox74.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox74.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox74.Style.Font.Name = "Century Gothic";
            this.textBox74.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox74.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox74.StyleName = "Normal.TableBody";
            // Last column shows the record's Total field.
            this.textBox74.Value = "= Fields.Total";
            this.textBox75.Name = "textBox75";
            this.textBox75.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox75.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox75.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox75.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox75.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox75.Style.Font.Name = "Century Gothic";
            this.textBox75.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox75.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox75.StyleName = "Normal.TableBody";
            // Column 3 joins Total3 and Total4 in one cell with a run of spaces between them, so
            // two figures share one column.
            this.textBox75.Value = "= Fields.Total3 + \'          \' + Fields.Total4";
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox76.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox76.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox76.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox76.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox76.Style.Font.Name = "Century Gothic";
            this.textBox76.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox76.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox76.StyleName = "Normal.TableBody";
            // Column 2 joins Total1 and Total2 with the same spacing as column 3, keeping the
            // paired columns aligned.
            this.textBox76.Value = "= Fields.Total1 + \'          \' + Fields.Total2";
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.8401557803153992D));
            this.textBox78.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox78.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox78.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox78.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox78.Style.Font.Name = "Century Gothic";
            this.textBox78.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox78.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox78.StyleName = "Normal.TableBody";
            // Column 1 shows the record's Value field.
            this.textBox78.Value = "= Fields.Value";
            // The third panel adds a total caption and a count box below its cross-tab.
            this.panelCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtCallbackFailedAttemptsDescription,
                this.txtCallbackFailedAttemptsTitle,
                this.shape9,
                this.txtTotalFailedAttempts,
                this.txtTotalFailedAttemptsCount,
                this.tblCallbackFailedAttempts});
            // Unlike the other panels configured here, this one is kept together, so it moves
            // whole to the next page rather than splitting when it does not fit.
            this.panelCallbackFailedAttempts.KeepTogether = true;
            // Starts at 69.44 inches. Its 5.842 cm height is 2.30 inches, so it ends at 71.74
            // inches, where the created cases/documents panel begins.
            this.panelCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(69.4386978149414D));
            this.panelCallbackFailedAttempts.Name = "panelCallbackFailedAttempts";
            this.panelCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(5.8419880867004395D));
            // Slightly lower (1.021 cm) than the other descriptions because this panel's rule sits
            // at 0.804 cm.
            this.txtCallbackFailedAttemptsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0212942361831665D));
            this.txtCallbackFailedAttemptsDescription.Name = "txtCallbackFailedAttemptsDescription";
            this.txtCallbackFailedAttemptsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCallbackFailedAttemptsDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackFailedAttemptsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The description is a fixed literal, not a resource lookup like the callback notes
            // description.
            this.txtCallbackFailedAttemptsDescription.Value = "Failed attempts description";
            // Top at 0.1 inches (0.254 cm) plus a 0.508 cm height ends at 0.762 cm, just above the
            // rule at 0.804 cm.
            this.txtCallbackFailedAttemptsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.1000010147690773D));
            this.txtCallbackFailedAttemptsTitle.Name = "txtCallbackFailedAttemptsTitle";
            this.txtCallbackFailedAttemptsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCallbackFailedAttemptsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackFailedAttemptsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackFailedAttemptsTitle.Style.Font.Strikeout = false;
            this.txtCallbackFailedAttemptsTitle.Style.Font.Underline = false;
            this.txtCallbackFailedAttemptsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackFailedAttemptsTitle.Value = "Callback failed attempts";
            // Lower than shape7 and shape8 (0.804 against 0.762 cm), in step with this panel's
            // lower title.
            this.shape9.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.80433559417724609D));
            this.shape9.Name = "shape9";
            this.shape9.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape9.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape9.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape9.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The caption spans x 0.254 to 6.363 cm, centring its text at about 3.31 cm. The count
            // box below centres on about 3.30 cm, so label and number line up vertically.
            this.txtTotalFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(4.063989639282227D));
            this.txtTotalFailedAttempts.Name = "txtTotalFailedAttempts";
            this.txtTotalFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.1090826988220215D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalFailedAttempts.Style.Font.Name = "Century Gothic";
            this.txtTotalFailedAttempts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalFailedAttempts.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttempts.Value = "Total failed attempts";
            // 1.778 cm left plus half of 3.048 cm puts the centre at 3.302 cm, under the caption.
            // The box runs from 4.599 to 5.615 cm, inside the 5.842 cm panel.
            this.txtTotalFailedAttemptsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(1.7780001163482666D), Telerik.Reporting.Drawing.Unit.Cm(4.5986533164978027D));
            this.txtTotalFailedAttemptsCount.Name = "txtTotalFailedAttemptsCount";
            this.txtTotalFailedAttemptsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0480003356933594D), Telerik.Reporting.Drawing.Unit.Cm(1.0159974098205566D));
            // Bold 15 point, the largest text in this panel, so the total count stands out beneath
            // its caption.
            this.txtTotalFailedAttemptsCount.Style.Font.Bold = true;
            this.txtTotalFailedAttemptsCount.Style.Font.Name = "Century Gothic";
            this.txtTotalFailedAttemptsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.txtTotalFailedAttemptsCount.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttemptsCount.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtTotalFailedAttemptsCount.Value = "";
            // One 1.1 inch body column, repeated per Location by the column group.
            this.tblCallbackFailedAttempts.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D)));
            // Body row height of 0.186 inches. Adding the 0.214 inch corner height gives the
            // table's 0.4 inch design height.
            this.tblCallbackFailedAttempts.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D)));
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 0, this.textBox70);
            // This cross-tab is turned the other way from the callback-notes table: locations go
            // across the columns.
            tableGroup138.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup138.Name = "columnGroup";
            tableGroup138.ReportItem = this.textBox71;
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup138);
            // The corner cell heads the row-header column.
            this.tblCallbackFailedAttempts.Corner.SetCellContent(0, 0, this.textBox72);
            this.tblCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.textBox70,
                this.textBox71,
                this.textBox72,
                this.textBox73});
            this.tblCallbackFailedAttempts.KeepTogether = false;
            // Same 0.9 inch (2.286 cm) offset as the callback-notes table. Its 0.4 inch height
            // ends the design area at 3.302 cm, above the total caption at 4.064 cm.
            this.tblCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.1041666641831398D), Telerik.Reporting.Drawing.Unit.Inch(0.8999989628791809D));
            this.tblCallbackFailedAttempts.Name = "tblCallbackFailedAttempts";
            this.tblCallbackFailedAttempts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackFailedAttempts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCallbackFailedAttempts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackFailedAttempts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Periods run down the rows, each distinct Period producing one row headed by
            // textBox73.
            tableGroup139.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup139.Name = "rowGroup";
            tableGroup139.ReportItem = this.textBox73;
            this.tblCallbackFailedAttempts.RowGroups.Add(tableGroup139);
            // Design size 2.2 inches by 0.4 inches: corner plus one column across, header plus one
            // row down. It grows as locations and periods are generated.
            this.tblCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.200000047683716D), Telerik.Reporting.Drawing.Unit.Inch(0.3999989926815033D));
            this.tblCallbackFailedAttempts.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackFailedAttempts.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackFailedAttempts.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackFailedAttempts.Style.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblCallbackFailedAttempts.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackFailedAttempts.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox70.Name = "textBox70";
            // The cell matches the body column width and row height exactly.
            this.textBox70.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D));
            this.textBox70.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox70.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox70.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox70.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.textBox70.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Each generated cell shows Value for its location column and period row.
            this.textBox70.Value = "= Fields.Value";
            this.textBox72.Name = "textBox72";
            // 0.214 inches tall, the header row height in this table.
            this.textBox72.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.21449220180511475D));
            this.textBox72.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox72.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox72.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A fixed corner label over the row-header column.
            this.textBox72.Value = "Reason";
            // The fourth panel follows the same title, rule and description layout, with its own
            // graph and table.
            this.panelTotalCreatedCasesDocuments.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                this.txtTotalCreatedCasesDocumentsDescription,
                this.txtTotalCreatedCasesDocumentsTitle,
                this.shape10,
                this.grphCreatedCasesDocumentsCount,
                this.tblTotalCreatedCasesDocuments});
            // Starts at 71.74 inches, right where the failed-attempts panel ends. Its 12.7 cm
            // height is 5.0 inches, so it ends at 76.74 inches.
            this.panelTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010535478591918945D), Telerik.Reporting.Drawing.Unit.Inch(71.73884582519531D));
            this.panelTotalCreatedCasesDocuments.Name = "panelTotalCreatedCasesDocuments";
            // Same 19.571 cm width as the other panels, keeping the left and right edges aligned
            // down the page.
            this.panelTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(12.699993133544922D));
            this.txtTotalCreatedCasesDocumentsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0212942361831665D));
            this.txtTotalCreatedCasesDocumentsDescription.Name = "txtTotalCreatedCasesDocumentsDescription";
            this.txtTotalCreatedCasesDocumentsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Name = "Century Gothic";
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // A fixed literal description, like the failed-attempts one, rather than a resource
            // lookup.
            this.txtTotalCreatedCasesDocumentsDescription.Value = "Created cases/documents description";
            this.txtTotalCreatedCasesDocumentsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.1000010147690773D));
            this.txtTotalCreatedCasesDocumentsTitle.Name = "txtTotalCreatedCasesDocumentsTitle";
            this.txtTotalCreatedCasesDocumentsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Strikeout = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Underline = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The title uses the same colour, size and bottom alignment as the other section
            // titles, so the sections look alike.
            this.txtTotalCreatedCasesDocumentsTitle.Value = "Number of created cases/documents";
            // The rule sits at 0.804 cm, matching shape9, because this panel's title is also
            // placed at 0.1 inches.
            this.shape10.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.80433559417724609D));
            this.shape10.Name = "shape10";
        }
    }
}

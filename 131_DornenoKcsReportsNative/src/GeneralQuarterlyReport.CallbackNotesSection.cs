/*
 * Lays out three report panels about callback notes, stacked one under another. The first holds a
 * per-period table beside a status chart, the second an average handling time table, and the third
 * a failed attempts table with its totals. It also styles three cells that use formatting rules to
 * bold channel rows. The method only sets properties on report items the class already holds, and
 * it creates local helper objects (formatting rules, table groups, graph groups, scales) that are
 * used only through the items they are attached to. Each table and the graph gets its rows at
 * render time from a collection field of the current data item through a DataSource binding, so
 * field names such as Period, Total and Percentage must exist on the bound objects.
 */
using Castle.Windsor;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Rebus.Bus;
using System.Collections.Generic;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.Aspose;
using Aspose.Cells;
using Dorneno.Kcs.Email.Dtos;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Configures the callback-note sections of the partial report class. Every this.* item it
        /// touches must already be instantiated before it runs, because the method dereferences
        /// them directly and creates none of them; a missing instance fails with a
        /// NullReferenceException on its first property set. The local objects built here are
        /// attached to tables and the graph, which then keep the only references to them.
        /// </summary>
        void InitializeCallbackNotesSection()
        {
            // Reads localized strings from the resources embedded for the GeneralQuarterlyReport
            // type. GetString looks a value up by key, so the keys used below such as
            // "txtTotalCallbackNotesCreated.Value" must exist in the report's resource file for
            // those text boxes to get text.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorneno.Kcs.Reports.Native.GeneralQuarterlyReport));
            // Two separate rule objects are built for two cells. Each text box then owns its own
            // rule, so changing the bold behaviour of one cell does not silently change the other.
            Telerik.Reporting.Drawing.FormattingRule formattingRule6 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule7 = new Telerik.Reporting.Drawing.FormattingRule();
            // Table groups act as column headers and row groups for the three tables below. Each
            // column group's ReportItem becomes that column's header cell, and the column groups
            // are added in left-to-right order.
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup23 = new Telerik.Reporting.TableGroup();
            // Graph parts for the status chart: a category group, a hidden title, the two axis
            // scales and a series group that splits the data into one series per status value.
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle1 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup27 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup28 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup29 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup30 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup32 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup33 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            // 
            // textBox85
            // 
            this.textBox85.Name = "textBox85";
            // Fixed cell size in centimetres; the height of 0.8326 cm is shared by all three
            // conditionally formatted cells, so they line up as one row.
            this.textBox85.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.031196594238281D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
            // The same four border settings recur on most cells in this method. The default border
            // is a transparent solid line and only the bottom edge is a light gray dotted line, so
            // each rendered row shows just a dotted rule beneath it.
            this.textBox85.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox85.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox85.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox85.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox85.Style.Font.Name = "Century Gothic";
            // Left padding is given in inches while the size is in centimetres; 0.1 inch equals
            // 0.254 cm of space before the left-aligned text.
            this.textBox85.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox85.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox85.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox85.StyleName = "Normal.TableBody";
            // Shows the ChannelAnswer field of the row's data item. No formatting rule is attached
            // to this cell, so it keeps normal weight even on channel rows.
            this.textBox85.Value = "= Fields.ChannelAnswer";
            // The filter checks the IsChannel field of the current row against true. Only rows
            // that match get the rule's bold style; all other rows render with the cell's base
            // style.
            formattingRule6.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule6.Style.Font.Bold = true;
            // Attaching the rule makes the bold style conditional on each row. When the filter
            // holds, Font.Bold from the rule is laid over the cell's own style for that row only.
            this.textBox88.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                    formattingRule6});
            // KeepTogether set to false lets the renderer split this item across a page break
            // instead of moving it whole onto the next page.
            this.textBox88.KeepTogether = false;
            this.textBox88.Name = "textBox88";
            this.textBox88.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8237552642822266D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
            this.textBox88.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox88.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox88.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox88.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox88.Style.Font.Name = "Century Gothic";
            this.textBox88.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox88.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox88.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox88.StyleName = "Normal.TableBody";
            // Centered count for the row taken from the Total field; on a channel row the rule
            // above prints it in bold.
            this.textBox88.Value = "= Fields.Total";
            // 
            // textBox333
            // 
            formattingRule7.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsChannel", Telerik.Reporting.FilterOperator.Equal, "true"));
            formattingRule7.Style.Font.Bold = true;
            this.textBox333.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                    formattingRule7});
            // The format string always prints two decimals: a Percentage of 12.5 shows as "12.50",
            // 33.3333 as "33.33" and 2 as "2.00". Values are rounded, not truncated.
            this.textBox333.Format = "{0:0.00}";
            this.textBox333.KeepTogether = false;
            this.textBox333.Name = "textBox333";
            this.textBox333.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3758320808410645D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
            this.textBox333.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox333.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox333.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox333.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox333.Style.Font.Name = "Century Gothic";
            this.textBox333.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox333.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox333.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox333.StyleName = "Normal.TableBody";
            // Percentage field of the row, shown through the two-decimal format above.
            this.textBox333.Value = "= Fields.Percentage";
            // 
            // txtTotalChannelContactAnswer
            // 
            this.txtTotalChannelContactAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0634043961763382D), Telerik.Reporting.Drawing.Unit.Cm(15.699909210205078D));
            this.txtTotalChannelContactAnswer.Name = "txtTotalChannelContactAnswer";
            this.txtTotalChannelContactAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalChannelContactAnswer.Style.Font.Name = "Century Gothic";
            this.txtTotalChannelContactAnswer.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The text comes from the embedded resources rather than a literal, so editing it
            // means editing the resource entry under this key.
            this.txtTotalChannelContactAnswer.Value = resources.GetString("txtTotalChannelContactAnswer.Value");
            // 
            // panelCallbackNotes
            // 
            this.panelCallbackNotes.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCallbackNotesDescription,
            this.txtCallbackNotesTitle,
            this.shape7,
            this.txtTotalCallbackNotesCreated,
            this.tblCreatedCallbackNotes,
            this.grphTasksStatusCount});
            // The three callback panels sit directly on top of each other. This one starts at
            // 63.425 inches and is 8.89 cm (3.5 inches) tall, so it ends at 66.925 inches, exactly
            // where panelCallbackNotesAverageHandlingTime begins. Changing this height without
            // moving the following panels leaves a gap or an overlap.
            this.panelCallbackNotes.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(63.424949645996094D));
            this.panelCallbackNotes.Name = "panelCallbackNotes";
            // 19.571 cm wide, the same width as the other two panels; the 8.89 cm height has to
            // hold the chart, which reaches 2.032 + 5.588 = 7.62 cm down inside the panel.
            this.panelCallbackNotes.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(8.889999389648438D));
            // 
            // txtCallbackNotesDescription
            // 
            this.txtCallbackNotesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtCallbackNotesDescription.Name = "txtCallbackNotesDescription";
            this.txtCallbackNotesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCallbackNotesDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Loaded from resources by key, like the total text below; the description box is
            // 1.016 cm tall, about two lines at the 9 point size.
            this.txtCallbackNotesDescription.Value = resources.GetString("txtCallbackNotesDescription.Value");
            // 
            // txtCallbackNotesTitle
            // 
            this.txtCallbackNotesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtCallbackNotesTitle.Name = "txtCallbackNotesTitle";
            this.txtCallbackNotesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same ARGB value is used for every section title and every separator line in this
            // method, which keeps the headings and rules visually matched.
            this.txtCallbackNotesTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackNotesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackNotesTitle.Style.Font.Strikeout = false;
            this.txtCallbackNotesTitle.Style.Font.Underline = false;
            this.txtCallbackNotesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Literal title text; unlike the description it is not read from resources.
            this.txtCallbackNotesTitle.Value = "Callback notes";
            // 
            // shape7
            // 
            this.shape7.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape7.Name = "shape7";
            // LineDirection.EW draws the line from east to west, so the shape renders as a
            // horizontal line across its box.
            this.shape7.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // The width is in centimetres and the height in inches; 0.072 inch is about 0.18 cm,
            // giving the line a thin box to be drawn in.
            this.shape7.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape7.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape7.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtTotalCallbackNotesCreated
            // 
            this.txtTotalCallbackNotesCreated.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(4.064008712768555D));
            this.txtTotalCallbackNotesCreated.Name = "txtTotalCallbackNotesCreated";
            this.txtTotalCallbackNotesCreated.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.159875869750977D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalCallbackNotesCreated.Style.Font.Name = "Century Gothic";
            this.txtTotalCallbackNotesCreated.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            // Its text also comes from resources by key; the 10 point font is slightly larger than
            // the 9 point description.
            this.txtTotalCallbackNotesCreated.Value = resources.GetString("txtTotalCallbackNotesCreated.Value");
            // 
            // tblCreatedCallbackNotes
            // 
            this.tblCreatedCallbackNotes.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CallbackNotePerMonth"));
            // Three equal columns of 3.2244 cm; 3 x 3.2244 = 9.673 cm, which is the table width
            // set below. The number of body columns has to match the three column groups added
            // afterwards.
            this.tblCreatedCallbackNotes.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2243888378143311D)));
            this.tblCreatedCallbackNotes.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2243888378143311D)));
            this.tblCreatedCallbackNotes.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2243888378143311D)));
            // A single body row of 0.762 cm; every data item repeats this row once.
            this.tblCreatedCallbackNotes.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209D)));
            // SetCellContent takes (row, column), so the three body cells fill row 0 from left to
            // right: period, total, percentage.
            this.tblCreatedCallbackNotes.Body.SetCellContent(0, 0, this.textBox53);
            this.tblCreatedCallbackNotes.Body.SetCellContent(0, 1, this.textBox54);
            this.tblCreatedCallbackNotes.Body.SetCellContent(0, 2, this.textBox55);
            // These three text boxes become the column headers; their order here matches the body
            // cells below them.
            tableGroup20.ReportItem = this.textBox50;
            tableGroup21.ReportItem = this.textBox51;
            tableGroup22.ReportItem = this.textBox52;
            // Column groups are added left to right and must line up with the body columns; adding
            // them out of order would put headers over the wrong values.
            this.tblCreatedCallbackNotes.ColumnGroups.Add(tableGroup20);
            this.tblCreatedCallbackNotes.ColumnGroups.Add(tableGroup21);
            this.tblCreatedCallbackNotes.ColumnGroups.Add(tableGroup22);
            // Cleared at design time. The binding above supplies the real data source when the
            // report is processed, so this null is replaced for each rendered instance.
            this.tblCreatedCallbackNotes.DataSource = null;
            // The table's Items list must contain every body and header cell; cells placed with
            // SetCellContent or used as group headers but left out of this list are not part of
            // the table's item tree.
            this.tblCreatedCallbackNotes.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox53,
            this.textBox54,
            this.textBox55,
            this.textBox50,
            this.textBox51,
            this.textBox52});
            // Placed 0.254 cm from the left of the panel, so its left edge lines up with the
            // description text at 0.238 cm, give or take a sixth of a millimetre.
            this.tblCreatedCallbackNotes.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(2.312662363052368D));
            this.tblCreatedCallbackNotes.Name = "tblCreatedCallbackNotes";
            // A grouping with a null expression makes this the detail group: it produces one row
            // instance per element of the bound collection instead of grouping elements together.
            // An empty collection leaves only the header row.
            tableGroup23.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup23.Name = "Detail";
            this.tblCreatedCallbackNotes.RowGroups.Add(tableGroup23);
            // 9.673 cm wide, the sum of the three columns. The 1.524 cm height is one header row
            // plus the 0.762 cm body row, so the header row is also 0.762 cm tall.
            this.tblCreatedCallbackNotes.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.6731662750244141D), Telerik.Reporting.Drawing.Unit.Cm(1.5239989757537842D));
            // Same bottom-only dotted border as the cells, so the table as a whole closes with a
            // dotted line.
            this.tblCreatedCallbackNotes.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCreatedCallbackNotes.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCreatedCallbackNotes.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCreatedCallbackNotes.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCreatedCallbackNotes.Style.Font.Name = "Century Gothic";
            this.tblCreatedCallbackNotes.StyleName = "Normal.TableNormal";
            // 
            // textBox53
            // 
            this.textBox53.KeepTogether = false;
            this.textBox53.Name = "textBox53";
            this.textBox53.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2243888378143311D), Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209D));
            this.textBox53.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox53.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox53.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox53.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox53.Style.Font.Name = "Century Gothic";
            this.textBox53.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox53.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox53.StyleName = "Normal.TableBody";
            // Period label for the row, centered like the other two cells of this table.
            this.textBox53.Value = "= Fields.Period";
            // 
            // textBox54
            // 
            this.textBox54.KeepTogether = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2243888378143311D), Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209D));
            this.textBox54.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox54.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox54.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox54.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox54.Style.Font.Name = "Century Gothic";
            this.textBox54.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox54.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox54.StyleName = "Normal.TableBody";
            // Count for the period, shown as it arrives from the Total field with no format
            // string.
            this.textBox54.Value = "= Fields.Total";
            // 
            // textBox55
            // 
            this.textBox55.Format = "{0:0.00}";
            this.textBox55.KeepTogether = false;
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2243888378143311D), Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209D));
            this.textBox55.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox55.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox55.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox55.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox55.Style.Font.Name = "Century Gothic";
            this.textBox55.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox55.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox55.StyleName = "Normal.TableBody";
            // Percentage field of the period row, shown in the third column.
            this.textBox55.Value = "= Fields.Percentage";
            // 
            // grphTasksStatusCount
            // 
            this.grphTasksStatusCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CallbackNoteStatusCounts"));
            // The category group has no grouping expression, so all data falls into one category.
            // That single category is what lets every status series stack into one full circle.
            graphGroup1.Name = "ctgGrpTasksStatus";
            this.grphTasksStatusCount.CategoryGroups.Add(graphGroup1);
            // The polar coordinate system, configured further down, is what turns the bar series
            // into circle slices instead of upright bars.
            this.grphTasksStatusCount.CoordinateSystems.Add(this.polarCoordinateSystem6);
            // Like the tables, the design-time source is cleared and the binding fills it when the
            // report is processed.
            this.grphTasksStatusCount.DataSource = null;
            this.grphTasksStatusCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A zero line width removes the frame around the legend; the gray line color is then
            // not drawn.
            this.grphTasksStatusCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphTasksStatusCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.413999557495117D), Telerik.Reporting.Drawing.Unit.Cm(2.0320012569427490D));
            this.grphTasksStatusCount.Name = "grphTasksStatusCount";
            this.grphTasksStatusCount.NoDataMessage = "";
            this.grphTasksStatusCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphTasksStatusCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphTasksStatusCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphTasksStatusCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphTasksStatusCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphTasksStatusCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphTasksStatusCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphTasksStatusCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The chart has exactly one series definition; the series group below multiplies it
            // into one series per distinct status value.
            this.grphTasksStatusCount.Series.Add(this.barSeries8);
            // Series are split by the graphGroup3 grouping, which is defined further down on
            // Fields.Value.
            this.grphTasksStatusCount.SeriesGroups.Add(graphGroup3);
            // The chart sits at 10.414 cm in the panel, to the right of the table, which ends at
            // 0.254 + 9.673 = 9.927 cm, so the two do not overlap horizontally.
            this.grphTasksStatusCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.874127388000488D), Telerik.Reporting.Drawing.Unit.Cm(5.5879983901977539D));
            this.grphTasksStatusCount.Style.Font.Name = "Century Gothic";
            this.grphTasksStatusCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Ten pixels of padding on each side keep the slices and legend away from the chart's
            // outer edge.
            this.grphTasksStatusCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphTasksStatusCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title is configured but hidden through Style.Visible = false, so its text is not
            // rendered.
            graphTitle1.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle1.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle1.Style.Visible = false;
            graphTitle1.Text = "graph1";
            this.grphTasksStatusCount.Titles.Add(graphTitle1);
            // 
            // polarCoordinateSystem6
            // 
            this.polarCoordinateSystem6.AngularAxis = this.graphAxis52;
            this.polarCoordinateSystem6.Name = "polarCoordinateSystem6";
            this.polarCoordinateSystem6.RadialAxis = this.graphAxis51;
            // 
            // graphAxis52
            // 
            this.graphAxis52.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis52.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis52.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis52.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis52.MinorGridLineStyle.Visible = false;
            this.graphAxis52.Name = "GraphAxis2";
            // A numerical scale on the angle axis lets each slice's angle follow its Total value.
            this.graphAxis52.Scale = numericalScale1;
            // Hiding the axis removes the tick labels around the circle, leaving only the slices,
            // their labels and the legend.
            this.graphAxis52.Style.Visible = false;
            // 
            // graphAxis51
            // 
            this.graphAxis51.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis51.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis51.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis51.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis51.MinorGridLineStyle.Visible = false;
            this.graphAxis51.Name = "GraphAxis1";
            // Zero spacing slots leave no empty space around the single category, so it spans the
            // whole radius and the chart draws as a full disc.
            categoryScale1.SpacingSlotCount = 0D;
            this.graphAxis51.Scale = categoryScale1;
            // The radial axis is hidden as well, so no category label appears along the radius.
            this.graphAxis51.Style.Visible = false;
            // 
            // barSeries8
            // 
            this.barSeries8.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            // Binding the series to the single category group makes every status value stack
            // inside the same category.
            this.barSeries8.CategoryGroup = graphGroup1;
            this.barSeries8.CoordinateSystem = this.polarCoordinateSystem6;
            // The slice label shows the raw Total count, not the percentage share that sets the
            // slice size.
            this.barSeries8.DataPointLabel = "= Fields.Total";
            // Each legend entry shows the status value of its series, so the legend lists one line
            // per distinct Value.
            this.barSeries8.LegendItem.Value = "= Fields.Value";
            // Grouping on Fields.Value creates one series instance per distinct status value; rows
            // with the same value are combined into one slice.
            graphGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            graphGroup3.Name = "srsGrpTaskStatus";
            this.barSeries8.SeriesGroup = graphGroup3;
            // X uses the same Total field as the label, so a status's count sets both the slice
            // size and the number printed on it.
            this.barSeries8.X = "= Fields.Total";
            // 
            // panelCallbackNotesAverageHandlingTime
            // 
            this.panelCallbackNotesAverageHandlingTime.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCallbackNotesAverageHandlingTimeDescription,
            this.txtCallbackNotesAverageHandlingTimeTitle,
            this.shape8,
            this.tblCallbackNotesAverageHandlingTime});
            // Starts at 66.925 inches, where the first panel ends. At 5.334 cm (2.1 inches) tall
            // it ends at 69.025 inches, the exact start of panelCallbackFailedAttempts. The
            // 0.0000394 inch x offset is about a micrometre.
            this.panelCallbackNotesAverageHandlingTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.941853719879873E-05D), Telerik.Reporting.Drawing.Unit.Inch(66.925033569335938D));
            this.panelCallbackNotesAverageHandlingTime.Name = "panelCallbackNotesAverageHandlingTime";
            // Same 19.571 cm width as the other panels; the height fits the table, which ends at
            // 1.778 + 2.588 = 4.365 cm inside the panel.
            this.panelCallbackNotesAverageHandlingTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(5.333995342254639D));
            // 
            // txtCallbackNotesAverageHandlingTimeDescription
            // 
            this.txtCallbackNotesAverageHandlingTimeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtCallbackNotesAverageHandlingTimeDescription.Name = "txtCallbackNotesAverageHandlingTimeDescription";
            this.txtCallbackNotesAverageHandlingTimeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.54504066705703735D));
            this.txtCallbackNotesAverageHandlingTimeDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesAverageHandlingTimeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The value is HTML markup with nested font-size spans and a paragraph, so the text
            // box renders it as formatted text; editing it means keeping the tags balanced.
            this.txtCallbackNotesAverageHandlingTimeDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\"><p>De terugbelnotities" +
    " die in deze periode zijn afgehandeld, duurden van aanmaak tot afhandeling gemid" +
    "deld:</p></span></span>";
            // 
            // txtCallbackNotesAverageHandlingTimeTitle
            // 
            this.txtCallbackNotesAverageHandlingTimeTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtCallbackNotesAverageHandlingTimeTitle.Name = "txtCallbackNotesAverageHandlingTimeTitle";
            this.txtCallbackNotesAverageHandlingTimeTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Strikeout = false;
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.Font.Underline = false;
            this.txtCallbackNotesAverageHandlingTimeTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Literal section title, styled like the other section titles in this method.
            this.txtCallbackNotesAverageHandlingTimeTitle.Value = "Callback notes average handling time";
            // 
            // shape8
            // 
            this.shape8.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape8.Name = "shape8";
            this.shape8.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape8.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape8.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape8.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblCallbackNotesAverageHandlingTime
            // 
            this.tblCallbackNotesAverageHandlingTime.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CallbackNoteHandlingTime"));
            // Three columns of 5.2401 cm and a narrower fourth of 3.2503 cm: 3 x 5.2401 + 3.2503 =
            // 18.9707 cm, the table width set below.
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2503149509429932D)));
            // Two body rows per data item: a 0.820 cm row for the large numbers and a 0.497 cm row
            // for the small captions beneath them.
            this.tblCallbackNotesAverageHandlingTime.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.82020950317382812D)));
            this.tblCallbackNotesAverageHandlingTime.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.49729171395301819D)));
            // Row 0 holds the large bold values: average handling time, in-limit count, out-limit
            // count and total, from left to right.
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 0, this.textBox63);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 1, this.textBox64);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 2, this.textBox65);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(0, 3, this.textBox69);
            // Row 1 holds the small captions under each value; the two middle cells use the
            // percentage text boxes.
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 0, this.textBox93);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 1, this.txtCallbackNotesWithinTimePercentage);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 2, this.txtCallbackNotesOutsideTimePercentage);
            this.tblCallbackNotesAverageHandlingTime.Body.SetCellContent(1, 3, this.textBox97);
            // Column header cells, one per column, in the same left-to-right order as the body
            // cells.
            tableGroup27.ReportItem = this.textBox66;
            tableGroup28.ReportItem = this.textBox67;
            tableGroup29.ReportItem = this.textBox68;
            // Only the fourth column group is given a name; the other three keep default names.
            tableGroup30.Name = "group4";
            tableGroup30.ReportItem = this.textBox62;
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup27);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup28);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup29);
            this.tblCallbackNotesAverageHandlingTime.ColumnGroups.Add(tableGroup30);
            // All twelve cells of this table, eight body cells and four headers, must be listed
            // here to belong to the table.
            this.tblCallbackNotesAverageHandlingTime.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox69,
            this.textBox93,
            this.txtCallbackNotesWithinTimePercentage,
            this.txtCallbackNotesOutsideTimePercentage,
            this.textBox97,
            this.textBox66,
            this.textBox67,
            this.textBox68,
            this.textBox62});
            this.tblCallbackNotesAverageHandlingTime.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(1.777998685836792D));
            this.tblCallbackNotesAverageHandlingTime.Name = "tblCallbackNotesAverageHandlingTime";
            // Two static child groups under the detail group, one for each body row. Because they
            // have no grouping of their own, each data item renders group6 (row 0) and then group7
            // (row 1), keeping each value above its caption.
            tableGroup33.Name = "group6";
            tableGroup34.Name = "group7";
            tableGroup32.ChildGroups.Add(tableGroup33);
            tableGroup32.ChildGroups.Add(tableGroup34);
            // The null grouping makes the parent the detail group, repeating the two-row pair once
            // per element of the bound collection.
            tableGroup32.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup32.Name = "Detail";
            this.tblCallbackNotesAverageHandlingTime.RowGroups.Add(tableGroup32);
            // 18.971 cm wide, matching the column sum. The 2.5875 cm height minus the two body
            // rows (0.8202 + 0.4973) leaves 1.27 cm for the header row.
            this.tblCallbackNotesAverageHandlingTime.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.970724105834961D), Telerik.Reporting.Drawing.Unit.Cm(2.5875027179718018D));
            this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackNotesAverageHandlingTime.Style.Font.Name = "Century Gothic";
            this.tblCallbackNotesAverageHandlingTime.StyleName = "Normal.TableNormal";
            // 
            // textBox63
            // 
            this.textBox63.Name = "textBox63";
            // The cell repeats the 5.2401 cm column width and the 0.820 cm row height so it fills
            // its table slot.
            this.textBox63.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D), Telerik.Reporting.Drawing.Unit.Cm(0.82020962238311768D));
            this.textBox63.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox63.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            // Unlike most cells here, the top-row cells use a solid bottom border, which sets a
            // continuous line between the big values and the dotted caption row below.
            this.textBox63.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox63.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox63.Style.Font.Bold = true;
            this.textBox63.Style.Font.Name = "Century Gothic";
            // The 15 point bold text, aligned to the bottom of the cell, sits the value right on
            // top of its caption in the next row.
            this.textBox63.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.textBox63.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox63.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.textBox63.StyleName = "Normal.TableBody";
            // Average handling time as supplied by the data item; no format string is set, so its
            // value is printed as it comes.
            this.textBox63.Value = "= Fields.AverageHandlingTime";
            // 
            // textBox64
            // 
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D), Telerik.Reporting.Drawing.Unit.Cm(0.82020962238311768D));
            this.textBox64.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox64.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox64.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox64.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox64.Style.Font.Bold = true;
            this.textBox64.Style.Font.Name = "Century Gothic";
            this.textBox64.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.textBox64.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox64.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.textBox64.StyleName = "Normal.TableBody";
            // Count of notes within the limit, in the second column.
            this.textBox64.Value = "= Fields.InLimitCount";
            // 
            // textBox65
            // 
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D), Telerik.Reporting.Drawing.Unit.Cm(0.82020962238311768D));
            this.textBox65.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox65.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox65.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox65.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox65.Style.Font.Bold = true;
            this.textBox65.Style.Font.Name = "Century Gothic";
            this.textBox65.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.textBox65.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox65.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.textBox65.StyleName = "Normal.TableBody";
            // Count of notes outside the limit, in the third column.
            this.textBox65.Value = "= Fields.OutLimitCount";
            // 
            // textBox69
            // 
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2503139972686768D), Telerik.Reporting.Drawing.Unit.Cm(0.82020962238311768D));
            this.textBox69.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox69.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox69.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox69.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox69.Style.Font.Bold = true;
            this.textBox69.Style.Font.Name = "Century Gothic";
            this.textBox69.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.textBox69.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox69.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.textBox69.StyleName = "Normal.TableBody";
            // Total count in the narrower fourth column; its 3.2503 cm width matches that column.
            this.textBox69.Value = "= Fields.Total";
            // 
            // textBox93
            // 
            this.textBox93.Name = "textBox93";
            // Caption-row cell: 8 point, not bold and right aligned, with the dotted bottom border
            // used for ordinary rows.
            this.textBox93.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D), Telerik.Reporting.Drawing.Unit.Cm(0.49729168415069580D));
            this.textBox93.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox93.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox93.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox93.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox93.Style.Font.Bold = false;
            this.textBox93.Style.Font.Name = "Century Gothic";
            this.textBox93.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.textBox93.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.textBox93.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox93.StyleName = "Normal.TableBody";
            // Fixed caption text for the first column, placed under the average handling time; it
            // is the same for every data row.
            this.textBox93.Value = "(in dagen)";
            // 
            // txtCallbackNotesWithinTimePercentage
            // 
            this.txtCallbackNotesWithinTimePercentage.Name = "txtCallbackNotesWithinTimePercentage";
            this.txtCallbackNotesWithinTimePercentage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D), Telerik.Reporting.Drawing.Unit.Cm(0.49729168415069580D));
            this.txtCallbackNotesWithinTimePercentage.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.txtCallbackNotesWithinTimePercentage.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.txtCallbackNotesWithinTimePercentage.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.txtCallbackNotesWithinTimePercentage.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.txtCallbackNotesWithinTimePercentage.Style.Font.Bold = false;
            this.txtCallbackNotesWithinTimePercentage.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesWithinTimePercentage.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCallbackNotesWithinTimePercentage.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.txtCallbackNotesWithinTimePercentage.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCallbackNotesWithinTimePercentage.StyleName = "Normal.TableBody";
            // 
            // txtCallbackNotesOutsideTimePercentage
            // 
            this.txtCallbackNotesOutsideTimePercentage.Name = "txtCallbackNotesOutsideTimePercentage";
            this.txtCallbackNotesOutsideTimePercentage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2401361465454102D), Telerik.Reporting.Drawing.Unit.Cm(0.49729168415069580D));
            this.txtCallbackNotesOutsideTimePercentage.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.txtCallbackNotesOutsideTimePercentage.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.txtCallbackNotesOutsideTimePercentage.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.txtCallbackNotesOutsideTimePercentage.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.txtCallbackNotesOutsideTimePercentage.Style.Font.Bold = false;
            this.txtCallbackNotesOutsideTimePercentage.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesOutsideTimePercentage.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCallbackNotesOutsideTimePercentage.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.txtCallbackNotesOutsideTimePercentage.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCallbackNotesOutsideTimePercentage.StyleName = "Normal.TableBody";
            // 
            // textBox97
            // 
            this.textBox97.Name = "textBox97";
            this.textBox97.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2503139972686768D), Telerik.Reporting.Drawing.Unit.Cm(0.49729168415069580D));
            this.textBox97.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox97.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox97.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox97.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox97.Style.Font.Bold = false;
            this.textBox97.Style.Font.Name = "Century Gothic";
            this.textBox97.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.textBox97.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.textBox97.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox97.StyleName = "Normal.TableBody";
            // 
            // panelCallbackFailedAttempts
            // 
            this.panelCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCallbackFailedAttemptsDescription,
            this.txtCallbackFailedAttemptsTitle,
            this.shape9,
            this.txtTotalFailedAttempts,
            this.tblCallbackFailedAttempts,
            this.txtTotalFailedAttemptsCount});
            // KeepTogether set to true keeps this whole panel on one page when it fits, moving it
            // to the next page instead of splitting it; the table inside still allows splitting on
            // its own.
            this.panelCallbackFailedAttempts.KeepTogether = true;
            // Starts at 69.025 inches, exactly where the second panel ends at 66.925 + 2.1 inches.
            this.panelCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.941853719879873E-05D), Telerik.Reporting.Drawing.Unit.Inch(69.025115966796875D));
            this.panelCallbackFailedAttempts.Name = "panelCallbackFailedAttempts";
            // 4.826 cm tall, the same 19.571 cm width as the other panels.
            this.panelCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(4.8260035514831543D));
            // 
            // txtCallbackFailedAttemptsDescription
            // 
            this.txtCallbackFailedAttemptsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0212942361831665D));
            this.txtCallbackFailedAttemptsDescription.Name = "txtCallbackFailedAttemptsDescription";
            this.txtCallbackFailedAttemptsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCallbackFailedAttemptsDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackFailedAttemptsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Unlike the first panel, the description here is a literal string, not a resource
            // lookup.
            this.txtCallbackFailedAttemptsDescription.Value = "Failed attempts description";
            // 
            // txtCallbackFailedAttemptsTitle
            // 
            this.txtCallbackFailedAttemptsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.1000010147690773D));
            this.txtCallbackFailedAttemptsTitle.Name = "txtCallbackFailedAttemptsTitle";
            this.txtCallbackFailedAttemptsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCallbackFailedAttemptsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackFailedAttemptsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackFailedAttemptsTitle.Style.Font.Strikeout = false;
            this.txtCallbackFailedAttemptsTitle.Style.Font.Underline = false;
            this.txtCallbackFailedAttemptsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackFailedAttemptsTitle.Value = "Callback failed attempts";
            // 
            // shape9
            // 
            this.shape9.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.8043355941772461D));
            this.shape9.Name = "shape9";
            this.shape9.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape9.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape9.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape9.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtTotalFailedAttempts
            // 
            this.txtTotalFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.462000846862793D), Telerik.Reporting.Drawing.Unit.Cm(2.5823359489440918D));
            this.txtTotalFailedAttempts.Name = "txtTotalFailedAttempts";
            // Its 6.109 cm width brings its right edge to 13.462 + 6.109 = 19.571 cm, flush with
            // the panel's right edge.
            this.txtTotalFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.1090826988220215D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtTotalFailedAttempts.Style.Font.Name = "Century Gothic";
            this.txtTotalFailedAttempts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalFailedAttempts.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttempts.Value = "Total failed attempts";
            // 
            // tblCallbackFailedAttempts
            // 
            this.tblCallbackFailedAttempts.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerCallbackAttempt"));
            // Unequal columns: a wide first column of 7.736 cm and narrower ones of 2.339 and
            // 3.000 cm, 13.075 cm in total.
            this.tblCallbackFailedAttempts.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.7363481521606445D)));
            this.tblCallbackFailedAttempts.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3388509750366211D)));
            this.tblCallbackFailedAttempts.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0003099441528320D)));
            // One body row of 0.762 cm, the same height as in the first panel's table.
            this.tblCallbackFailedAttempts.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209)));
            // Body cells fill row 0 from left to right, matching the three column groups below.
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 0, this.textBox71);
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 1, this.textBox72);
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 2, this.textBox73);
            // Header cells for the three columns, added in the same order as the body cells
            // beneath them.
            tableGroup35.ReportItem = this.textBox74;
            tableGroup36.ReportItem = this.textBox75;
            tableGroup37.ReportItem = this.textBox76;
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup35);
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup36);
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup37);
            // Cleared at design time; the binding above replaces it with the bound collection
            // during processing.
            this.tblCallbackFailedAttempts.DataSource = null;
            // Every body and header cell of this table is listed so that they all belong to it.
            this.tblCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox71,
            this.textBox72,
            this.textBox73,
            this.textBox74,
            this.textBox75,
            this.textBox76});
            // The table may split across pages on its own, while the panel holding it tries to
            // stay whole.
            this.tblCallbackFailedAttempts.KeepTogether = false;
            // The table sits at y 2.355 cm, 0.0423 cm lower than the first panel's table at 2.313
            // cm, matching the shifted header block of this panel.
            this.tblCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(2.354997396469116D));
        }
    }
}

/*
 * Builds the email-channel part of the daily report: a handling-time table and a pie-style chart,
 * then three panels for working on email, the email contact summary and the email handling
 * summary, each stacking a title, a red rule line, a description and a data table. Each table and
 * the chart receive their rows when the report is processed, through a DataSource binding to a
 * field of the enclosing data item, while their design-time DataSource is left null. Groups,
 * scales and formatting rules are created as locals at the top and wired into the report items
 * afterwards. The report items themselves are only configured here, never created, so every field
 * this method touches must be non-null before it runs or the first member access throws
 * NullReferenceException.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Sets sizes, styles, bindings and parent-child links on items that already exist. The
        /// local groups, scales and rules are all declared first because several are referenced
        /// across sections, for example categoryGroup2 by both the graph and its series.
        /// </summary>
        private void InitializeEmailContactSummaryAndWorking()
        {
            // Reads values stored as resources for GeneralDailyReport. Here it supplies only the
            // handling-time description text, looked up by the key
            // "txtHandlingTimeEmailDescription.Value", so changing that text means editing the
            // resource entry rather than this code.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDailyReport));
            // Table groups 24 and 25 form the row structure of tblHandlingTimeEmail. Groups 26 to
            // 30 go to tblEmailWorking: three column groups, then a detail group and its child.
            // Groups 31 to 39 go to tblEmailContactSummary: seven column groups, then a detail
            // group and its child.
            Telerik.Reporting.TableGroup tableGroup24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup25 = new Telerik.Reporting.TableGroup();
            // The category group, hidden title, both scales and the series group are used only by
            // grphHandlingTimeEmail, its axes and barSeries6 further down.
            Telerik.Reporting.GraphGroup categoryGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle7 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale3 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup seriesGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup26 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup27 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup28 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup29 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup30 = new Telerik.Reporting.TableGroup();
            // formattingRule1 is attached to every body cell of tblEmailWorking and
            // formattingRule2 to every body cell of tblEmailContactSummary. Both bold a row whose
            // IsTotal field equals "True".
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup31 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup32 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup33 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup38 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup39 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            // 
            // tblHandlingTimeEmail
            // 
            tableGroup25.Name = "group1";
            // The detail group is built bottom-up: child "group1" is attached before the parent is
            // added to the table. Grouping(null) makes the parent a detail group, which repeats
            // its row once per record of the bound collection instead of grouping by a key.
            tableGroup24.ChildGroups.Add(tableGroup25);
            tableGroup24.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup24.Name = "Detail";
            this.tblHandlingTimeEmail.RowGroups.Add(tableGroup24);
            // The table is 9.673 cm wide, which is exactly the sum of the widths of textBox47,
            // textBox48 and textBox49 (3.763 + 3.304 + 2.606).
            this.tblHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.67300033569336D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            // The default border is dotted but transparent, and only the bottom edge is solid
            // light gray. The visible result is a single light gray underline, and every cell
            // below repeats the same four border settings.
            this.tblHandlingTimeEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeEmail.StyleName = "Normal.TableNormal";
            // 
            // textBox47
            // 
            this.textBox47.Name = "textBox47";
            // textBox47 to textBox49 show Value, Value1 and Value2 of each record. They share the
            // 0.683 cm height used by the body rows of the other tables in this method.
            this.textBox47.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.763000011444092D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox47.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox47.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox47.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox47.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox47.Style.Font.Name = "Century Gothic";
            // Numeric cells are centred horizontally and vertically. Only the Mailbox cells
            // further down are left-aligned.
            this.textBox47.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox47.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox47.StyleName = "Normal.TableBody";
            this.textBox47.Value = "= Fields.Value";
            // 
            // textBox48
            // 
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.303999900817871D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox48.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox48.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox48.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox48.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox48.Style.Font.Name = "Century Gothic";
            this.textBox48.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox48.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox48.StyleName = "Normal.TableBody";
            this.textBox48.Value = "= Fields.Value1";
            // 
            // textBox49
            // 
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6059999465942383D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox49.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox49.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox49.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox49.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox49.Style.Font.Name = "Century Gothic";
            this.textBox49.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox49.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox49.StyleName = "Normal.TableBody";
            this.textBox49.Value = "= Fields.Value2";
            // 
            // grphHandlingTimeEmail
            // 
            this.grphHandlingTimeEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormForEmail"));
            // categoryGroup2 gets a name but no Groupings, so it is a static group. Every record
            // falls into the same single category, and the Period-based series groups then divide
            // that one category among themselves.
            categoryGroup2.Name = "ctgGrpEmailChannel";
            // Links the graph to its single category group, its polar coordinate system, its
            // series and its series group. barSeries6 must point back to the same categoryGroup2
            // and polarCoordinateSystem4, and it does so further down.
            this.grphHandlingTimeEmail.CategoryGroups.Add(categoryGroup2);
            this.grphHandlingTimeEmail.CoordinateSystems.Add(this.polarCoordinateSystem4);
            // The null design-time source is replaced when the report is processed. The binding
            // added above evaluates the ContactsPerHandlingTimeNormForEmail field of the current
            // data item and uses the result as the graph's data. Each table below follows the same
            // binding-plus-null pattern.
            this.grphHandlingTimeEmail.DataSource = null;
            this.grphHandlingTimeEmail.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A zero line width removes the outline of the legend and, further down, of the plot
            // area. LightGray stays set as their colour but is never drawn while the width is
            // zero.
            this.grphHandlingTimeEmail.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The graph sits 10.21 cm from the left and 2.016 cm down. With its 9.128 cm width,
            // its right edge lands at 19.338 cm, just inside the 19.558 cm span of the rule line
            // shape5.
            this.grphHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.210000038146973D), Telerik.Reporting.Drawing.Unit.Cm(2.0160000324249268D));
            this.grphHandlingTimeEmail.Name = "grphHandlingTimeEmail";
            this.grphHandlingTimeEmail.NoDataMessage = "";
            // Styles the message area shown when the bound collection yields no records: Firebrick
            // text at 11 pt, centred, inside a solid border. The three tables below use the same
            // no-data style.
            this.grphHandlingTimeEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The series is added to the graph here, while its own CoordinateSystem, CategoryGroup
            // and SeriesGroup links are set in the barSeries6 block. The graph and the series must
            // agree on all three objects.
            this.grphHandlingTimeEmail.Series.Add(this.barSeries6);
            this.grphHandlingTimeEmail.SeriesGroups.Add(seriesGroup2);
            // The 4.609 cm height keeps the graph between 2.016 cm and 6.625 cm from the top.
            this.grphHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.128000259399414D), Telerik.Reporting.Drawing.Unit.Cm(4.609000205993652D));
            this.grphHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Ten pixels of padding on every side shrink the drawing area inside the 9.128 by
            // 4.609 cm box.
            this.grphHandlingTimeEmail.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title stays in the Titles collection but is hidden by Style.Visible false, so
            // its text "graph2" never appears. The legend, keyed by Period, labels the chart
            // instead.
            graphTitle7.Position = Telerik.Reporting.GraphItemPosition.Top;
            graphTitle7.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle7.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle7.Style.Visible = false;
            graphTitle7.Text = "graph2";
            this.grphHandlingTimeEmail.Titles.Add(graphTitle7);
            // 
            // polarCoordinateSystem4
            // 
            this.polarCoordinateSystem4.AngularAxis = this.graphAxis50;
            // The angular axis (graphAxis50) uses the numerical scale and the radial axis
            // (graphAxis49) uses the category scale. Together with the Stacked100 bar series, this
            // turns each bar into a sector of a circle, giving a pie-style chart.
            this.polarCoordinateSystem4.Name = "polarCoordinateSystem4";
            this.polarCoordinateSystem4.RadialAxis = this.graphAxis49;
            // 
            // graphAxis50
            // 
            this.graphAxis50.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            // Both axes hide their line and labels through Style.Visible false and switch off
            // minor grid lines. Major grid lines stay configured as 1 px light gray.
            this.graphAxis50.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis50.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis50.MinorGridLineStyle.Visible = false;
            this.graphAxis50.Name = "GraphAxis2";
            this.graphAxis50.Scale = numericalScale3;
            this.graphAxis50.Style.Visible = false;
            // 
            // graphAxis49
            // 
            this.graphAxis49.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis49.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis49.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis49.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis49.MinorGridLineStyle.Visible = false;
            this.graphAxis49.Name = "GraphAxis1";
            // A spacing slot count of zero reserves no empty slot beside the single category, so
            // that band is not narrowed by padding on the radial axis.
            categoryScale1.SpacingSlotCount = 0D;
            this.graphAxis49.Scale = categoryScale1;
            this.graphAxis49.Style.Visible = false;
            // 
            // barSeries6
            // 
            this.barSeries6.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            // Stacked100 rescales each series' value to its share of the category total, so the
            // sectors around the circle add up to 100 %. For example, two Periods with Value 30
            // and 10 become 75 % and 25 %, that is 270° and 90°.
            this.barSeries6.CategoryGroup = categoryGroup2;
            this.barSeries6.CoordinateSystem = this.polarCoordinateSystem4;
            // Each sector is labelled with its raw Value, not its percentage, and each legend
            // entry shows the Period of that series.
            this.barSeries6.DataPointLabel = "= Fields.Value";
            this.barSeries6.LegendItem.Value = "= Fields.Period";
            // Grouping the series by Period creates one series instance, and so one sector colour
            // and one legend entry, per distinct Period in the bound data.
            seriesGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            seriesGroup2.Name = "srsGrpEmailChannel";
            this.barSeries6.SeriesGroup = seriesGroup2;
            // X supplies the numeric amount measured along the angular axis, which Stacked100 then
            // turns into each sector's share.
            this.barSeries6.X = "= Fields.Value";
            // 
            // shape5
            // 
            this.shape5.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape5.Name = "shape5";
            this.shape5.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape5.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape5.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimeEmailTitle
            // 
            this.txtHandlingTimeEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.09200000017881393D));
            this.txtHandlingTimeEmailTitle.Name = "txtHandlingTimeEmailTitle";
            this.txtHandlingTimeEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtHandlingTimeEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeEmailTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeEmailTitle.Style.Font.Underline = false;
            this.txtHandlingTimeEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeEmailTitle.Value = "Contacts handling time [Email channel]";
            // 
            // txtHandlingTimeEmailDescription
            // 
            this.txtHandlingTimeEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.txtHandlingTimeEmailDescription.Name = "txtHandlingTimeEmailDescription";
            this.txtHandlingTimeEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtHandlingTimeEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The text comes from the resource lookup set up at the top. A missing key would make
            // this value null rather than the description.
            this.txtHandlingTimeEmailDescription.Value = resources.GetString("txtHandlingTimeEmailDescription.Value");
            // 
            // panelEmailWorking
            // 
            this.panelEmailWorking.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailWorkingDescription,
            this.txtEmailWorkingTitle,
            this.shape26,
            this.tblEmailWorking});
            // The four items listed above are positioned relative to this panel. The panel starts
            // 3.11 in (7.899 cm) down and is 4.353 cm tall, so it ends at 12.252 cm, about 4.824
            // in. That is well before panelEmailContactSummary begins at 6.772 in.
            this.panelEmailWorking.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(3.109999895095825D));
            this.panelEmailWorking.Name = "panelEmailWorking";
            this.panelEmailWorking.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.353000164031982D));
            // 
            // txtEmailWorkingDescription
            // 
            this.txtEmailWorkingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            // The description occupies 0.979 cm to 1.995 cm of the panel, leaving a small gap
            // above tblEmailWorking at 2.153 cm.
            this.txtEmailWorkingDescription.Name = "txtEmailWorkingDescription";
            this.txtEmailWorkingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtEmailWorkingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailWorkingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The value is markup with a 9 pt span nested inside a 13 px span. The same wrapping
            // is repeated for the other two panel descriptions.
            this.txtEmailWorkingDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email working section" +
    " description</span></span>";
            // 
            // txtEmailWorkingTitle
            // 
            this.txtEmailWorkingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            // The title box spans 0.083 in to 0.283 in (about 0.719 cm) and is bottom-aligned, so
            // the text sits just above shape26 at 0.762 cm.
            this.txtEmailWorkingTitle.Name = "txtEmailWorkingTitle";
            this.txtEmailWorkingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtEmailWorkingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailWorkingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailWorkingTitle.Style.Font.Strikeout = false;
            this.txtEmailWorkingTitle.Style.Font.Underline = false;
            this.txtEmailWorkingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailWorkingTitle.Value = "Working on Email";
            // 
            // shape26
            // 
            this.shape26.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            // Same line, length, offset and colour as shape5, here relative to panelEmailWorking.
            this.shape26.Name = "shape26";
            this.shape26.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape26.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape26.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape26.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailWorking
            // 
            this.tblEmailWorking.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailWorkingTableData"));
            // The three body columns measure 10.589 + 4.846 + 3.778 = 19.213 cm, the width given
            // to the table below. The single body row is 0.683 cm; with a table height of 1.445
            // cm, that leaves 0.762 cm for the header row supplied by the column groups.
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.58899974822998D)));
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.845999717712402D)));
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7779998779296875D)));
            this.tblEmailWorking.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // SetCellContent(row, column, item) places the Mailbox, TotalInbox and TotalParked
            // boxes in columns 0, 1 and 2 of the only body row. Each box's width matches its
            // column.
            this.tblEmailWorking.Body.SetCellContent(0, 0, this.textBox208);
            this.tblEmailWorking.Body.SetCellContent(0, 1, this.textBox212);
            this.tblEmailWorking.Body.SetCellContent(0, 2, this.textBox275);
            // Each column group carries one header item, textBox217, textBox219 and textBox253.
            // The groups are added in that order, so the k-th header sits over body column k, and
            // there are three leaf groups for the three body columns.
            tableGroup26.ReportItem = this.textBox217;
            tableGroup27.Name = "group2";
            tableGroup27.ReportItem = this.textBox219;
            tableGroup28.Name = "group24";
            tableGroup28.ReportItem = this.textBox253;
            this.tblEmailWorking.ColumnGroups.Add(tableGroup26);
            this.tblEmailWorking.ColumnGroups.Add(tableGroup27);
            this.tblEmailWorking.ColumnGroups.Add(tableGroup28);
            this.tblEmailWorking.DataSource = null;
            // Both body cells and header boxes are listed as children of the table, six items in
            // all.
            this.tblEmailWorking.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox208,
            this.textBox212,
            this.textBox275,
            this.textBox217,
            this.textBox219,
            this.textBox253});
            // With KeepTogether false, the table may break across pages instead of being pushed
            // whole onto the next page when it does not fit.
            this.tblEmailWorking.KeepTogether = false;
            // Inside the panel, the table runs from 2.153 cm to 3.598 cm, within the panel's 4.353
            // cm height.
            this.tblEmailWorking.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.08699999749660492D), Telerik.Reporting.Drawing.Unit.Cm(2.1530001163482666D));
            this.tblEmailWorking.Name = "tblEmailWorking";
            this.tblEmailWorking.NoDataMessage = "";
            this.tblEmailWorking.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWorking.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailWorking.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailWorking.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailWorking.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailWorking.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same detail structure as tblHandlingTimeEmail: a keyless detail group with a child
            // "group1", repeating the body row once per record of EmailWorkingTableData.
            tableGroup30.Name = "group1";
            tableGroup29.ChildGroups.Add(tableGroup30);
            tableGroup29.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup29.Name = "Detail";
            this.tblEmailWorking.RowGroups.Add(tableGroup29);
            this.tblEmailWorking.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.21299934387207D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblEmailWorking.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailWorking.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailWorking.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWorking.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailWorking.Style.Font.Name = "Century Gothic";
            this.tblEmailWorking.StyleName = "Normal.TableNormal";
            // 
            // textBox208
            // 
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // The rule added here is given to all three cells of the row. A record with IsTotal
            // equal to "True" therefore prints its Mailbox, TotalInbox and TotalParked in bold,
            // while other records keep normal weight.
            formattingRule1.Style.Font.Bold = true;
            this.textBox208.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox208.Name = "textBox208";
            this.textBox208.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.58899974822998D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox208.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox208.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox208.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox208.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox208.Style.Font.Name = "Century Gothic";
            // The Mailbox column is the only left-aligned one and gets 0.1 in of left padding so
            // its text does not touch the column edge.
            this.textBox208.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox208.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox208.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox208.StyleName = "Normal.TableBody";
            this.textBox208.Value = "= Fields.Mailbox";
            // 
            // textBox212
            // 
            this.textBox212.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            // Column 1 cell, 4.846 cm wide. It shares formattingRule1 with the other two cells so
            // total rows are bold across the table.
            this.textBox212.Name = "textBox212";
            this.textBox212.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.8460001945495605D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox212.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox212.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox212.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox212.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox212.Style.Font.Name = "Century Gothic";
            this.textBox212.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox212.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox212.StyleName = "Normal.TableBody";
            this.textBox212.Value = "= Fields.TotalInbox";
            // 
            // textBox275
            // 
            this.textBox275.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            // Column 2 cell, 3.778 cm wide, showing TotalParked with the same bold-on-total rule.
            this.textBox275.Name = "textBox275";
            this.textBox275.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7780001163482666D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox275.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox275.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox275.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox275.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox275.Style.Font.Name = "Century Gothic";
            this.textBox275.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox275.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox275.StyleName = "Normal.TableBody";
            this.textBox275.Value = "= Fields.TotalParked";
            // 
            // panelEmailContactSummary
            // 
            this.panelEmailContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailContactSummaryDescription,
            this.txtEmailContactSummary,
            this.shape28,
            this.tblEmailContactSummary});
            // The panel starts 6.772 in (17.201 cm) down and is 4.8 cm tall, ending at 22.001 cm,
            // about 8.662 in. That is before panelEmailHandlingSummary begins at 8.819 in.
            this.panelEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.009999999776482582D), Telerik.Reporting.Drawing.Unit.Inch(6.771999835968018D));
            this.panelEmailContactSummary.Name = "panelEmailContactSummary";
            this.panelEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.800000190734863D));
            // 
            // txtEmailContactSummaryDescription
            // 
            this.txtEmailContactSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            // Uses the same layout as the working panel: the description fills 0.979 cm to 1.995
            // cm, under a title and rule line at the same offsets.
            this.txtEmailContactSummaryDescription.Name = "txtEmailContactSummaryDescription";
            this.txtEmailContactSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtEmailContactSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailContactSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmailContactSummaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descript" +
    "ion</span></span>";
            // 
            // txtEmailContactSummary
            // 
            this.txtEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.txtEmailContactSummary.Name = "txtEmailContactSummary";
            this.txtEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtEmailContactSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailContactSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailContactSummary.Style.Font.Strikeout = false;
            this.txtEmailContactSummary.Style.Font.Underline = false;
            this.txtEmailContactSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailContactSummary.Value = "Email contact summary";
            // 
            // shape28
            // 
            this.shape28.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            // Same rule line as shape5 and shape26, here relative to panelEmailContactSummary.
            this.shape28.Name = "shape28";
            this.shape28.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape28.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape28.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape28.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailContactSummary
            // 
            this.tblEmailContactSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailContactSummary"));
            // The seven body columns add up to 6.885 + 2.306 + 2.328 + 2.121 + 2.0 + 2.048 + 1.767
            // = 19.455 cm, the width given to the table below. The header row again takes the
            // 0.762 cm left over from the 1.445 cm height.
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.885000228881836D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.305999994277954D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3279998302459717D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.121000051498413D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9999998807907104D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0480000972747803D)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7670000791549683D)));
            this.tblEmailContactSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // The cells are placed out of order, but the column argument alone decides position.
            // Column 0 holds Mailbox, 1 Worked, 2 Column1, 3 Column2, 4 Column3, 5 Column4 and 6
            // Column5. Each box's width matches its column, for example textBox226 at 2.306 cm in
            // column 1.
            this.tblEmailContactSummary.Body.SetCellContent(0, 0, this.textBox215);
            this.tblEmailContactSummary.Body.SetCellContent(0, 5, this.textBox223);
            this.tblEmailContactSummary.Body.SetCellContent(0, 3, this.textBox224);
            this.tblEmailContactSummary.Body.SetCellContent(0, 2, this.textBox225);
            this.tblEmailContactSummary.Body.SetCellContent(0, 1, this.textBox226);
            this.tblEmailContactSummary.Body.SetCellContent(0, 4, this.textBox247);
            this.tblEmailContactSummary.Body.SetCellContent(0, 6, this.textBox248);
            // The seven header groups are added in declaration order, putting textBox233, 236,
            // 244, 245, 249, 246 and 214 over columns 0 to 6. Groups 31 and 36 are given no Name.
            tableGroup31.ReportItem = this.textBox233;
            tableGroup32.Name = "group3";
            tableGroup32.ReportItem = this.textBox236;
            tableGroup33.Name = "group2";
            tableGroup33.ReportItem = this.textBox244;
            tableGroup34.Name = "group";
            tableGroup34.ReportItem = this.textBox245;
            tableGroup35.Name = "group18";
            tableGroup35.ReportItem = this.textBox249;
            tableGroup36.ReportItem = this.textBox246;
            tableGroup37.Name = "group17";
            tableGroup37.ReportItem = this.textBox214;
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup31);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup32);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup33);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup34);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup35);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup36);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup37);
            this.tblEmailContactSummary.DataSource = null;
            // All fourteen items, seven body cells and seven headers, are registered as children
            // of the table.
            this.tblEmailContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox215,
            this.textBox223,
            this.textBox224,
            this.textBox225,
            this.textBox226,
            this.textBox247,
            this.textBox248,
            this.textBox233,
            this.textBox236,
            this.textBox244,
            this.textBox245,
            this.textBox249,
            this.textBox246,
            this.textBox214});
            // Like tblEmailWorking, this table may split across pages rather than moving whole to
            // the next page.
            this.tblEmailContactSummary.KeepTogether = false;
            // Inside the panel, the table runs from 2.2 cm to 3.645 cm, within the panel's 4.8 cm
            // height.
            this.tblEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0430000014603138D), Telerik.Reporting.Drawing.Unit.Cm(2.200000047683716D));
            this.tblEmailContactSummary.Name = "tblEmailContactSummary";
            this.tblEmailContactSummary.NoDataMessage = "";
            this.tblEmailContactSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailContactSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailContactSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailContactSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailContactSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailContactSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A keyless detail group with a child "group1" repeats the body row once per record of
            // EmailContactSummary.
            tableGroup39.Name = "group1";
            tableGroup38.ChildGroups.Add(tableGroup39);
            tableGroup38.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup38.Name = "Detail";
            this.tblEmailContactSummary.RowGroups.Add(tableGroup38);
            this.tblEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.454999923706055D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblEmailContactSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailContactSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailContactSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailContactSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailContactSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailContactSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox215
            // 
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // formattingRule2 has the same IsTotal filter and bold style as formattingRule1 but is
            // a separate object. It is attached to all seven cells, so a total record is bold
            // across the whole row.
            formattingRule2.Style.Font.Bold = true;
            this.textBox215.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.textBox215.Name = "textBox215";
            this.textBox215.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.885000228881836D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox215.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox215.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox215.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox215.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox215.Style.Font.Name = "Century Gothic";
            // The Mailbox cell is left-aligned with 0.1 in padding, matching the first column of
            // tblEmailWorking.
            this.textBox215.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox215.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox215.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox215.StyleName = "Normal.TableBody";
            this.textBox215.Value = "= Fields.Mailbox";
            // 
            // textBox223
            // 
            this.textBox223.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            // Sits in column 5 (2.048 cm) and shows Column4. The ColumnN field names run one
            // behind the column index because column 1 holds Worked.
            this.textBox223.Name = "textBox223";
            this.textBox223.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0480000972747803D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox223.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox223.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox223.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox223.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox223.Style.Font.Name = "Century Gothic";
            this.textBox223.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox223.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox223.StyleName = "Normal.TableBody";
            this.textBox223.Value = "= Fields.Column4";
            // 
            // textBox224
            // 
            this.textBox224.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            // Column 3 cell, 2.121 cm wide, showing Column2.
            this.textBox224.Name = "textBox224";
            this.textBox224.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.121000051498413D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox224.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox224.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox224.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox224.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox224.Style.Font.Name = "Century Gothic";
            this.textBox224.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox224.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox224.StyleName = "Normal.TableBody";
            this.textBox224.Value = "= Fields.Column2";
            // 
            // textBox225
            // 
            this.textBox225.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            // Column 2 cell, 2.328 cm wide, showing Column1.
            this.textBox225.Name = "textBox225";
            this.textBox225.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.328000068664551D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox225.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox225.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox225.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox225.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox225.Style.Font.Name = "Century Gothic";
            this.textBox225.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox225.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox225.StyleName = "Normal.TableBody";
            this.textBox225.Value = "= Fields.Column1";
            // 
            // textBox226
            // 
            this.textBox226.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            // Column 1 cell, 2.306 cm wide, showing Worked. It is the only numeric column here
            // whose field is not named ColumnN.
            this.textBox226.Name = "textBox226";
            this.textBox226.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.305999994277954D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox226.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox226.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox226.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox226.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox226.Style.Font.Name = "Century Gothic";
            this.textBox226.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox226.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox226.StyleName = "Normal.TableBody";
            this.textBox226.Value = "= Fields.Worked";
            // 
            // textBox247
            // 
            this.textBox247.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            // Column 4 cell, exactly 2 cm wide, showing Column3.
            this.textBox247.Name = "textBox247";
            this.textBox247.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox247.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox247.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox247.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox247.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox247.Style.Font.Name = "Century Gothic";
            this.textBox247.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox247.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox247.StyleName = "Normal.TableBody";
            this.textBox247.Value = "= Fields.Column3";
            // 
            // textBox248
            // 
            this.textBox248.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            // Last column, 1.767 cm wide, showing Column5.
            this.textBox248.Name = "textBox248";
            this.textBox248.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7669999599456787D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox248.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox248.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox248.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox248.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox248.Style.Font.Name = "Century Gothic";
            this.textBox248.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox248.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox248.StyleName = "Normal.TableBody";
            this.textBox248.Value = "= Fields.Column5";
            // 
            // panelEmailHandlingSummary
            // 
            this.panelEmailHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailHandlingDescription,
            this.txtEmailHandlingTitle,
            this.shape27,
            this.tblEmailHandlingSummary});
            // The panel starts 8.819 in (about 22.400 cm) down, below the contact summary panel's
            // end at 22.001 cm. At 19.619 cm it is slightly wider than the other panels' 19.558
            // cm.
            this.panelEmailHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(8.819000244140625D));
            this.panelEmailHandlingSummary.Name = "panelEmailHandlingSummary";
            this.panelEmailHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.618999481201172D), Telerik.Reporting.Drawing.Unit.Cm(4.400000095367432D));
            // 
            // txtEmailHandlingDescription
            // 
            this.txtEmailHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            // The description repeats the contact summary panel's layout and the same markup text.
            this.txtEmailHandlingDescription.Name = "txtEmailHandlingDescription";
            this.txtEmailHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtEmailHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtEmailHandlingDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descript" +
    "ion</span></span>";
            // 
            // txtEmailHandlingTitle
            // 
            this.txtEmailHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            // Title box at the same offsets as the other panel titles, bottom-aligned above
            // shape27.
            this.txtEmailHandlingTitle.Name = "txtEmailHandlingTitle";
            this.txtEmailHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtEmailHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailHandlingTitle.Style.Font.Strikeout = false;
            this.txtEmailHandlingTitle.Style.Font.Underline = false;
            this.txtEmailHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailHandlingTitle.Value = "Email handling summary";
            // 
            // shape27
            // 
            this.shape27.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            // Same rule line as the other panels, 19.558 cm long, so it stops about 0.061 cm short
            // of this wider panel's right edge.
            this.shape27.Name = "shape27";
            this.shape27.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape27.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape27.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape27.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailHandlingSummary
            // 
            this.tblEmailHandlingSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailMailboxSummary"));
            // Rows for this table come from the EmailMailboxSummary field through the binding
            // added just above. Its seven columns add up to 7.651 + 1.95 + 1.71 + 1.588 + 2.049 +
            // 2.201 + 2.2 = 19.349 cm, within the panel's 19.619 cm width.
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.651000022888184D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9500000476837158D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7100001573562622D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.587999939918518D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0490000247955322D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2009997367858887D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.200000286102295D)));
        }
    }
}

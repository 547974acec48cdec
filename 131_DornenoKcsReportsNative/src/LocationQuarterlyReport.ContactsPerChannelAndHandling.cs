/*
 * Lays out three sections of LocationQuarterlyReport: contacts per channel (a table over a stacked
 * bar graph), the contacts handling panel (heading, rule line, description, table, total text and
 * graph), and the top of the phone panel with its handling-time graph.
 * InitializeContactsPerChannelAndHandling does all of it by setting properties on report items
 * held by the class and wiring them to group, title and scale objects it creates as locals. The
 * three graphs share one binding: categories grouped by Fields.Location, series grouped and sorted
 * by Fields.Period, and stacked bars of Fields.Value. Each graph and table here has its DataSource
 * set to null, so no data is bound in this method.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Only assigns properties and links objects together; it reads no data and returns
        /// nothing. A graph works only when its parts point at each other, so most links are set
        /// from both ends: grphContactsPerChannel.CategoryGroups receives coalGroup1, and
        /// barSeries14.CategoryGroup is later set to that same coalGroup1. Moving or renaming one
        /// side of such a pair without the other leaves the series cut off from the graph's groups
        /// or coordinate system.
        /// </summary>
        private void InitializeContactsPerChannelAndHandling()
        {
            // The resource manager is keyed to the LocationQuarterlyReport type, so the GetString
            // calls below read that report's resources by keys such as
            // "txtTotalContactHistories_Channel.Value". ResourceManager.GetString returns null for
            // a missing key, which would leave that text box with no value.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationQuarterlyReport));
            // Groups, titles and scales are locals rather than fields, so once this method returns
            // they are reachable only through the graphs, axes and tables they were attached to.
            // The suffixes follow the graphs: the 1 objects and scale 13 serve
            // grphContactsPerChannel, the 2 objects and scale 14 serve grphContactsPerHandling,
            // and the 3 objects and scale 15 serve grphHandlingTimePhone.
            Telerik.Reporting.GraphGroup coalGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle1 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale13 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale13 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            // These ten table groups belong to tblContactsPerChannel: four column header groups, a
            // child under each, and the Detail row group with its child. Variable names and the
            // Name strings set later do not line up; group7 and group9 get no Name at all, while
            // their children are named "group4" and "group8".
            Telerik.Reporting.TableGroup group4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup coalGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle2 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale14 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale14 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            // These seven table groups belong to tblContactsPerHandling: five column groups plus
            // the Detail row group and its child. Some get the Name strings "group3", "group2",
            // "group1" and "Detail", which groups of tblContactsPerChannel also carry, so a group
            // has to be found within its own table rather than by name alone.
            Telerik.Reporting.TableGroup group12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup coalGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale15 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale15 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            // 
            // coalGroup1
            // 
            coalGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            // coalGroup1, grouped on Fields.Location just above, makes one category per distinct
            // location, giving one bar position per location on the X axis. It is added to the
            // graph here and also assigned to barSeries14.CategoryGroup further down; both must be
            // this same object for the bars to fall into these categories.
            coalGroup1.Name = "ctgGrpChannel";
            grphContactsPerChannel.CategoryGroups.Add(coalGroup1);
            // cartesianCoordinateSystem11 is added to the graph before its axes are assigned
            // further down; the same field later receives graphAxis71 and graphAxis72 and is set
            // as barSeries14.CoordinateSystem, tying the series to these axes.
            grphContactsPerChannel.CoordinateSystems.Add(this.cartesianCoordinateSystem11);
            // No data is bound here; the Location grouping, the Period grouping and the Value
            // expression only produce bars once the graph has data carrying those fields.
            grphContactsPerChannel.DataSource = null;
            // The legend sits at the right, centred vertically. Its LightGray line color is paired
            // with a LineWidth of 0 inches, so no border stroke is drawn; the same pairing recurs
            // on the plot area and on the title.
            grphContactsPerChannel.Legend.Position = Telerik.Reporting.GraphItemPosition.RightCenter;
            grphContactsPerChannel.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            grphContactsPerChannel.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The top edge at 4.318 cm sits exactly under txtTotalContactHistories_Channel, which
            // starts at 3.810 cm and is 0.508 cm tall (3.810 + 0.508 = 4.318), so moving or
            // resizing either one means adjusting the other to keep them from overlapping.
            grphContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.35444217920303345F)), Telerik.Reporting.Drawing.Unit.Cm((double)(4.3180003166198731F)));
            grphContactsPerChannel.Name = "grphContactsPerChannel";
            grphContactsPerChannel.NoDataMessage = "";
            // NoDataStyle only governs how the graph looks when it has no data to show: firebrick
            // 11 pt Century Gothic, centred both ways, inside a solid border. The same block is
            // repeated on both tables and on the other two graphs.
            grphContactsPerChannel.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            grphContactsPerChannel.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            grphContactsPerChannel.NoDataStyle.Font.Name = "Century Gothic";
            grphContactsPerChannel.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            grphContactsPerChannel.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            grphContactsPerChannel.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            grphContactsPerChannel.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            grphContactsPerChannel.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries14 is the only series added to this graph; the separate per-period segments
            // come from the series group added next, not from separate series objects.
            grphContactsPerChannel.Series.Add(this.barSeries14);
            grphContactsPerChannel.SeriesGroups.Add(graphGroup1);
            // At 8.382 cm tall starting from 4.318 cm, the graph ends at 4.318 + 8.382 = 12.700 cm
            // from the top of its container.
            grphContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(18.935558319091797F)), Telerik.Reporting.Drawing.Unit.Cm((double)(8.381999015808105F)));
            grphContactsPerChannel.Style.Font.Name = "Century Gothic";
            grphContactsPerChannel.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Ten pixels of padding on every side keep the plot, axis labels and legend away from
            // the graph's outer edge.
            grphContactsPerChannel.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            grphContactsPerChannel.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            grphContactsPerChannel.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            grphContactsPerChannel.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // 
            // graphTitle1
            // 
            graphTitle1.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle1.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The title is positioned and given the text "graph1" but hidden with Visible = false,
            // so that text does not render.
            graphTitle1.Style.Visible = false;
            graphTitle1.Text = "graph1";
            grphContactsPerChannel.Titles.Add(graphTitle1);
            // 
            // cartesianCoordinateSystem11
            // 
            this.cartesianCoordinateSystem11.Name = "cartesianCoordinateSystem11";
            // graphAxis71 carries categoryScale13 and graphAxis72 carries numericalScale13, so the
            // X axis lists location categories and the Y axis measures the plotted values.
            this.cartesianCoordinateSystem11.XAxis = this.graphAxis71;
            this.cartesianCoordinateSystem11.YAxis = this.graphAxis72;
            // 
            // graphAxis71
            // 
            this.graphAxis71.LabelAngle = 315;
            // LabelAngle 315, set just above, slants the location labels 45 degrees off
            // horizontal. Major grid lines are 1 px LightGray; minor grid lines get the same style
            // but are switched off by Visible = false.
            this.graphAxis71.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.Visible = false;
            // "GraphAxis1" is also the Name of the X axes of the other two graphs, and
            // "GraphAxis2" names every Y axis, so these names do not tell the three graphs apart.
            this.graphAxis71.Name = "GraphAxis1";
            this.graphAxis71.Scale = categoryScale13;
            // 
            // graphAxis72
            // 
            this.graphAxis72.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis72.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis72.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis72.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis72.MinorGridLineStyle.Visible = false;
            this.graphAxis72.Name = "GraphAxis2";
            this.graphAxis72.Scale = numericalScale13;
            // 
            // barSeries14
            // 
            this.barSeries14.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            // With ArrangeMode Stacked, set just above, the period segments of a location pile
            // onto one bar. A location with period values 10 and 5 gets a single bar reaching 15,
            // split into two segments, rather than two side-by-side bars.
            this.barSeries14.CategoryGroup = coalGroup1;
            this.barSeries14.CoordinateSystem = this.cartesianCoordinateSystem11;
            // Legend entries take their text from Fields.Period, the same expression the series
            // group splits on, giving one legend entry per period.
            this.barSeries14.LegendItem.Value = "= Fields.Period";
            // 
            // graphGroup1
            // 
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // graphGroup1 splits the series by Fields.Period, and the ascending sort on the same
            // expression fixes the stacking and legend order; for text values that order is
            // alphabetical rather than numeric.
            graphGroup1.Name = "srsGrpChannel";
            graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            // The series points at the same graphGroup1 that the graph lists in SeriesGroups. Y is
            // the bare Fields.Value expression with no aggregate function around it.
            this.barSeries14.SeriesGroup = graphGroup1;
            this.barSeries14.Y = "= (Fields.Value)";
            // 
            // txtTotalContactHistories_Channel
            // 
            this.txtTotalContactHistories_Channel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.26458331942558289F)), Telerik.Reporting.Drawing.Unit.Cm((double)(3.8099989891052246F)));
            // Its text is read from resources rather than set as a literal. At 3.810 cm with a
            // height of 0.508 cm, its bottom edge meets the graph's top at 4.318 cm.
            this.txtTotalContactHistories_Channel.Name = "txtTotalContactHistories_Channel";
            this.txtTotalContactHistories_Channel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(7.9480829238891602F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.50800156593322754F)));
            this.txtTotalContactHistories_Channel.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Channel.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalContactHistories_Channel.Value = resources.GetString("txtTotalContactHistories_Channel.Value");
            // 
            // tblContactsPerChannel
            // 
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(4.7989306449890137F))));
            // Four body columns of 4.799, 4.796, 4.796 and 4.595 cm add up to about 18.987 cm,
            // which is the width given to the table's Size below; changing one column width means
            // changing the table width as well to keep the two in step.
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(4.7963452339172363F))));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(4.7963452339172363F))));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(4.5949740409851074F))));
            // One body row 0.720 cm tall. The table's overall height of 1.524 cm leaves about
            // 0.804 cm above it for the header text boxes of the column groups.
            this.tblContactsPerChannel.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm((double)(0.72003805637359619F))));
            // Cells are placed by (row, column) index, not by call order: column 0 is textBox7
            // (Location), column 1 textBox88 (Total1 and Total2), column 2 textBox87 (Total3 and
            // Total4) and column 3 textBox85 (Total).
            this.tblContactsPerChannel.Body.SetCellContent(0, 0, this.textBox7);
            this.tblContactsPerChannel.Body.SetCellContent(0, 3, this.textBox85);
            this.tblContactsPerChannel.Body.SetCellContent(0, 2, this.textBox87);
            this.tblContactsPerChannel.Body.SetCellContent(0, 1, this.textBox88);
            // Each column group pairs a header text box, its ReportItem, with a child group that
            // has no grouping expression; with four such groups over four body columns, each
            // header stands above one column. group7 heads column 0 with textBox89.
            group4.Name = "group4";
            group7.ChildGroups.Add(group4);
            group7.ReportItem = this.textBox89;
            group5.Name = "group5";
            group3.ChildGroups.Add(group5);
            group3.Name = "group3";
            group3.ReportItem = this.textBox90;
            group6.Name = "group6";
            group2.ChildGroups.Add(group6);
            group2.Name = "group2";
            group2.ReportItem = this.textBox91;
            group8.Name = "group8";
            group9.ChildGroups.Add(group8);
            group9.ReportItem = this.textBox94;
            // The Add order sets the header order from left to right: group7, group3, group2 and
            // group9 over columns 0 to 3, matching the SetCellContent indices above.
            this.tblContactsPerChannel.ColumnGroups.Add(group7);
            this.tblContactsPerChannel.ColumnGroups.Add(group3);
            this.tblContactsPerChannel.ColumnGroups.Add(group2);
            this.tblContactsPerChannel.ColumnGroups.Add(group9);
            // Left without data here, so the Detail group has no records to expand until data is
            // supplied.
            this.tblContactsPerChannel.DataSource = null;
            // Every body cell and header text box is also listed in the table's Items, in addition
            // to its placement through SetCellContent or ReportItem. The eight entries are the
            // four body cells and the four headers.
            this.tblContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox7,
            this.textBox85,
            this.textBox87,
            this.textBox88,
            this.textBox89,
            this.textBox90,
            this.textBox91,
            this.textBox94});
            // KeepTogether = false allows the table to be split across a page break instead of
            // being kept on one page.
            this.tblContactsPerChannel.KeepTogether = false;
            // The table starts at 2.032 cm and is 1.524 cm tall, so it ends at about 3.556 cm,
            // above the total text box at 3.810 cm.
            this.tblContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.21166665852069855F)), Telerik.Reporting.Drawing.Unit.Cm((double)(2.0320012569427490F)));
            this.tblContactsPerChannel.Name = "tblContactsPerChannel";
            this.tblContactsPerChannel.NoDataMessage = "";
            this.tblContactsPerChannel.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerChannel.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerChannel.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerChannel.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerChannel.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerChannel.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The Detail row group's Grouping(null) has no expression, making it a detail group:
            // the table emits one body row per data record. group1 is its only child.
            group1.Name = "group1";
            group.ChildGroups.Add(group1);
            group.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group.Name = "Detail";
            this.tblContactsPerChannel.RowGroups.Add(group);
            // The 18.987 cm width repeats the sum of the body column widths; the 1.524 cm height
            // is the header space plus the single 0.720 cm body row.
            this.tblContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(18.986595153808594F)), Telerik.Reporting.Drawing.Unit.Cm((double)(1.5238009691238403F)));
            // Only the bottom border is drawn, solid and LightGray; the other sides use
            // BorderType.None with a transparent color. Each body cell repeats this setup, putting
            // a light rule under every row.
            this.tblContactsPerChannel.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerChannel.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerChannel.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerChannel.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblContactsPerChannel.Style.Font.Name = "Century Gothic";
            this.tblContactsPerChannel.StyleName = "Normal.TableNormal";
            // 
            // textBox7
            // 
            this.textBox7.Name = "textBox7";
            // A width of 4.799 cm equals column 0 and a height of 0.720 cm equals the body row, so
            // the text box fills its cell.
            this.textBox7.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(4.7989306449890137F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.72003805637359619F)));
            this.textBox7.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox7.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox7.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox7.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox7.Style.Font.Name = "Century Gothic";
            this.textBox7.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox7.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox7.StyleName = "Normal.TableBody";
            // Shows Fields.Location, the same field the channel graph groups its categories by, so
            // table rows and graph bars are keyed by the same location values.
            this.textBox7.Value = "= Fields.Location";
            // 
            // textBox85
            // 
            this.textBox85.Name = "textBox85";
            // A width of about 4.595 cm matches column 3, the narrowest of the four columns.
            this.textBox85.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(4.5949745178222656F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.72003805637359619F)));
            this.textBox85.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox85.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox85.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox85.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox85.Style.Font.Name = "Century Gothic";
            this.textBox85.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox85.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox85.StyleName = "Normal.TableBody";
            // The rightmost column shows Fields.Total on its own.
            this.textBox85.Value = "= Fields.Total";
            // 
            // textBox87
            // 
            this.textBox87.Name = "textBox87";
            this.textBox87.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(4.7963461875915527F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.72003805637359619F)));
            this.textBox87.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox87.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox87.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox87.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox87.Style.Font.Name = "Century Gothic";
            this.textBox87.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox87.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox87.StyleName = "Normal.TableBody";
            // Puts two values in one cell, joined by a run of ten spaces: with Total3 = 12 and
            // Total4 = 30, the cell shows "12          30". The spaces are the only separator
            // between the two values.
            this.textBox87.Value = "= Fields.Total3 + \'          \' + Fields.Total4";
            // 
            // textBox88
            // 
            this.textBox88.Name = "textBox88";
            this.textBox88.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(4.7963461875915527F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.72003805637359619F)));
            this.textBox88.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox88.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox88.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox88.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox88.Style.Font.Name = "Century Gothic";
            this.textBox88.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox88.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox88.StyleName = "Normal.TableBody";
            // Same pairing as textBox87 but for Total1 and Total2, in column 1; both values share
            // one cell, separated only by the run of spaces.
            this.textBox88.Value = "= Fields.Total1 + \'          \' + Fields.Total2";
            // 
            // panelContactsPerHandling
            // 
            this.panelContactsPerHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerHandlingDescription,
            this.txtContactsPerHandlingTitle,
            this.shape3,
            this.grphContactsPerHandling,
            this.txtTotalContactHistories_Type,
            this.tblContactsPerHandling});
            // The panel starts 10.6 in from the top of its container and is 13.208 cm tall. 10.6 ×
            // 2.54 = 26.924 cm, plus 13.208 gives 40.132 cm, exactly 15.8 in, where panelPhone
            // begins, so the two panels meet with no gap.
            this.panelContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(10.600001335144043D));
            this.panelContactsPerHandling.Name = "panelContactsPerHandling";
            // A width of 19.571 cm is shared by panelPhone and panelHandlingTimePhone below, so
            // these panels line up at both edges.
            this.panelContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(13.207998275756836D));
            // 
            // txtContactsPerHandlingDescription
            // 
            this.txtContactsPerHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.2381249964237213F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.9789583086967468F)));
            // Sits at 0.979 cm, just below the rule line shape3 at 0.762 cm, and spans 19.05 cm.
            // Its text comes from resources.
            this.txtContactsPerHandlingDescription.Name = "txtContactsPerHandlingDescription";
            this.txtContactsPerHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(19.050003051757812F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.7990400195121765F)));
            this.txtContactsPerHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerHandlingDescription.Value = resources.GetString("txtContactsPerHandlingDescription.Value");
            // 
            // txtContactsPerHandlingTitle
            // 
            this.txtContactsPerHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch((double)(0.093749998509883881F)), Telerik.Reporting.Drawing.Unit.Inch((double)(0.083333335816860199F)));
            // Unlike its neighbours, it is placed in inches: about 0.083 in (0.212 cm) from the
            // top and 0.2 in (0.508 cm) tall, so it ends near 0.720 cm, just above the rule at
            // 0.762 cm.
            this.txtContactsPerHandlingTitle.Name = "txtContactsPerHandlingTitle";
            this.txtContactsPerHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch((double)(7.4750390052795410F)), Telerik.Reporting.Drawing.Unit.Inch((double)(0.20000021159648895F)));
            // The same RGB triple as shape3's Color, so the heading text and the rule beneath it
            // share one color.
            this.txtContactsPerHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerHandlingTitle.Style.Font.Strikeout = false;
            this.txtContactsPerHandlingTitle.Style.Font.Underline = false;
            this.txtContactsPerHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The heading is a literal string, while the description and the total text in this
            // panel come from resources.
            this.txtContactsPerHandlingTitle.Value = "Contacts handling";
            // 
            // shape3
            // 
            this.shape3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.7619996666908264F)));
            this.shape3.Name = "shape3";
            // LineDirection.EW draws a horizontal line. Its 19.558 cm width nearly spans the
            // 19.571 cm panel, and it sits at 0.762 cm, between the title and the description.
            this.shape3.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape3.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // Color sets the line's stroke to the heading's RGB; BackgroundColor uses the
            // AppWorkspace system color.
            this.shape3.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // coalGroup2
            // 
            coalGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            // Apart from names, position and width, the settings of this graph repeat those of
            // grphContactsPerChannel, including categories grouped by Fields.Location.
            coalGroup2.Name = "ctgGrpContactType";
            grphContactsPerHandling.CategoryGroups.Add(coalGroup2);
            grphContactsPerHandling.CoordinateSystems.Add(this.cartesianCoordinateSystem12);
            grphContactsPerHandling.DataSource = null;
            grphContactsPerHandling.Legend.Position = Telerik.Reporting.GraphItemPosition.RightCenter;
            grphContactsPerHandling.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            grphContactsPerHandling.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The graph starts at 4.318 cm. The total text above it ends at 3.556 + 0.508 = 4.064
            // cm, leaving a 0.254 cm gap.
            grphContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.25399994850158691F)), Telerik.Reporting.Drawing.Unit.Cm((double)(4.3179984092712402F)));
            grphContactsPerHandling.Name = "grphContactsPerHandling";
            grphContactsPerHandling.NoDataMessage = "";
            grphContactsPerHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            grphContactsPerHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            grphContactsPerHandling.NoDataStyle.Font.Name = "Century Gothic";
            grphContactsPerHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            grphContactsPerHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            grphContactsPerHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            grphContactsPerHandling.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            grphContactsPerHandling.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            grphContactsPerHandling.Series.Add(this.barSeries2);
            grphContactsPerHandling.SeriesGroups.Add(graphGroup2);
            // A width of 18.944 cm and an x of 0.254 cm both equal those of
            // tblContactsPerHandling, so the graph and the table share their left and right edges.
            grphContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(18.944263458251953F)), Telerik.Reporting.Drawing.Unit.Cm((double)(8.382000923156738F)));
            grphContactsPerHandling.Style.Font.Name = "Century Gothic";
            grphContactsPerHandling.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            grphContactsPerHandling.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            grphContactsPerHandling.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            grphContactsPerHandling.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            grphContactsPerHandling.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // 
            // graphTitle2
            // 
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Hidden like the first graph's title, and carrying the same "graph1" text.
            graphTitle2.Style.Visible = false;
            graphTitle2.Text = "graph1";
            grphContactsPerHandling.Titles.Add(graphTitle2);
            // 
            // cartesianCoordinateSystem12
            // 
            this.cartesianCoordinateSystem12.Name = "cartesianCoordinateSystem12";
            // Same layout as the channel graph: graphAxis73 gets category scale 14 for locations,
            // and graphAxis74 gets numerical scale 14 for values.
            this.cartesianCoordinateSystem12.XAxis = this.graphAxis73;
            this.cartesianCoordinateSystem12.YAxis = this.graphAxis74;
            // 
            // graphAxis73
            // 
            this.graphAxis73.LabelAngle = 315;
            this.graphAxis73.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis73.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis73.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis73.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis73.MinorGridLineStyle.Visible = false;
            this.graphAxis73.Name = "GraphAxis1";
            this.graphAxis73.Scale = categoryScale14;
            // 
            // graphAxis74
            // 
            this.graphAxis74.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis74.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis74.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis74.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis74.MinorGridLineStyle.Visible = false;
            this.graphAxis74.Name = "GraphAxis2";
            this.graphAxis74.Scale = numericalScale14;
            // 
            // barSeries2
            // 
            this.barSeries2.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            // Stacked like barSeries14, and bound to coalGroup2 and cartesianCoordinateSystem12 so
            // that it draws on this graph's categories and axes.
            this.barSeries2.CategoryGroup = coalGroup2;
            this.barSeries2.CoordinateSystem = this.cartesianCoordinateSystem12;
            this.barSeries2.LegendItem.Value = "= Fields.Period";
            // 
            // graphGroup2
            // 
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // Despite the name "srsGrpHandlingType", this group splits and sorts by Fields.Period
            // ascending, exactly like the channel graph's series group.
            graphGroup2.Name = "srsGrpHandlingType";
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries2.SeriesGroup = graphGroup2;
            this.barSeries2.Y = "= (Fields.Value)";
            // 
            // txtTotalContactHistories_Type
            // 
            this.txtTotalContactHistories_Type.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.2381249964237213F)), Telerik.Reporting.Drawing.Unit.Cm((double)(3.5560004711151123F)));
            // Starts at 3.556 cm, directly under the table's bottom edge at about 3.477 cm, and
            // ends at 4.064 cm. Its text comes from resources.
            this.txtTotalContactHistories_Type.Name = "txtTotalContactHistories_Type";
            this.txtTotalContactHistories_Type.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(8.1438751220703125F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.50800156593322754F)));
            this.txtTotalContactHistories_Type.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Type.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalContactHistories_Type.Value = resources.GetString("txtTotalContactHistories_Type.Value");
            // 
            // tblContactsPerHandling
            // 
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(3.8225791454315186F))));
            // Five body columns of 3.823, 3.821, 3.821, 3.821 and 3.660 cm add up to about 18.944
            // cm, the table width set below.
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(3.8205213546752929F))));
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(3.8205213546752929F))));
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(3.8205213546752929F))));
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm((double)(3.6601195335388184F))));
            // One body row 0.683 cm tall. The table height of 1.445 cm leaves about 0.762 cm for
            // the header row.
            this.tblContactsPerHandling.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm((double)(0.6826255321502686F))));
            // Column 0 is Location, column 1 Total1, column 2 Total2, column 3 Total3 and column 4
            // Total; unlike the channel table, each total gets its own column instead of sharing a
            // cell.
            this.tblContactsPerHandling.Body.SetCellContent(0, 0, this.textBox18);
            this.tblContactsPerHandling.Body.SetCellContent(0, 4, this.textBox19);
            this.tblContactsPerHandling.Body.SetCellContent(0, 3, this.textBox5);
            this.tblContactsPerHandling.Body.SetCellContent(0, 2, this.textBox8);
            this.tblContactsPerHandling.Body.SetCellContent(0, 1, this.textBox17);
            // These column groups have a header ReportItem but no child groups, unlike the channel
            // table's column groups. group12 heads column 0 with textBox21.
            group12.ReportItem = this.textBox21;
            group15.Name = "group3";
            group15.ReportItem = this.textBox14;
            group16.Name = "group2";
            group16.ReportItem = this.textBox6;
            group17.Name = "group";
            group17.ReportItem = this.textBox4;
            group13.ReportItem = this.textBox22;
            // Left-to-right header order follows the Add order: group12, group15, group16, group17
            // and group13 over columns 0 to 4.
            this.tblContactsPerHandling.ColumnGroups.Add(group12);
            this.tblContactsPerHandling.ColumnGroups.Add(group15);
            this.tblContactsPerHandling.ColumnGroups.Add(group16);
            this.tblContactsPerHandling.ColumnGroups.Add(group17);
            this.tblContactsPerHandling.ColumnGroups.Add(group13);
            this.tblContactsPerHandling.DataSource = null;
            // Ten entries: the five body cells and the five header text boxes, each also placed
            // through SetCellContent or ReportItem.
            this.tblContactsPerHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox18,
            this.textBox19,
            this.textBox5,
            this.textBox8,
            this.textBox17,
            this.textBox21,
            this.textBox14,
            this.textBox6,
            this.textBox4,
            this.textBox22});
            // As with the channel table, KeepTogether = false lets the table split across a page
            // break.
            this.tblContactsPerHandling.KeepTogether = false;
            // The table starts at 2.032 cm and is about 1.445 cm tall, ending near 3.477 cm, just
            // above txtTotalContactHistories_Type at 3.556 cm.
            this.tblContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.25399994850158691F)), Telerik.Reporting.Drawing.Unit.Cm((double)(2.0319979190826416F)));
            this.tblContactsPerHandling.Name = "tblContactsPerHandling";
            this.tblContactsPerHandling.NoDataMessage = "";
            this.tblContactsPerHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            group18.Name = "group1";
            group14.ChildGroups.Add(group18);
            // Grouping(null) makes group14 a detail group, giving one body row per record; its
            // child is named "group1", as in the channel table.
            group14.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group14.Name = "Detail";
            this.tblContactsPerHandling.RowGroups.Add(group14);
            this.tblContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(18.944263458251953F)), Telerik.Reporting.Drawing.Unit.Cm((double)(1.4446260929107666F)));
            this.tblContactsPerHandling.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerHandling.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerHandling.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerHandling.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblContactsPerHandling.Style.Font.Name = "Century Gothic";
            this.tblContactsPerHandling.StyleName = "Normal.TableNormal";
            // 
            // textBox18
            // 
            this.textBox18.Name = "textBox18";
            // A width of 3.823 cm matches column 0, and a height of 0.683 cm matches the body row.
            this.textBox18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(3.8225791454315186F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.6826256513595581F)));
            this.textBox18.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox18.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox18.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox18.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox18.Style.Font.Name = "Century Gothic";
            this.textBox18.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox18.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox18.StyleName = "Normal.TableBody";
            this.textBox18.Value = "= Fields.Location";
            // 
            // textBox19
            // 
            this.textBox19.Name = "textBox19";
            // At 3.660 cm, this text box matches column 4, the narrowest column, and shows
            // Fields.Total.
            this.textBox19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(3.6601197719573975F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.6826256513595581F)));
            this.textBox19.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox19.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox19.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox19.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox19.Style.Font.Name = "Century Gothic";
            this.textBox19.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox19.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox19.StyleName = "Normal.TableBody";
            // The last column holds the overall Total, as in the channel table.
            this.textBox19.Value = "= Fields.Total";
            // 
            // textBox5
            // 
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(3.8205213546752929F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.6826256513595581F)));
            this.textBox5.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox5.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox5.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox5.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox5.Style.Font.Name = "Century Gothic";
            this.textBox5.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox5.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox5.StyleName = "Normal.TableBody";
            // Column 3 holds Total3.
            this.textBox5.Value = "= Fields.Total3";
            // 
            // textBox8
            // 
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(3.8205213546752929F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.6826256513595581F)));
            this.textBox8.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox8.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox8.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox8.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox8.Style.Font.Name = "Century Gothic";
            this.textBox8.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox8.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox8.StyleName = "Normal.TableBody";
            // Column 2 holds Total2.
            this.textBox8.Value = "= Fields.Total2";
            // 
            // textBox17
            // 
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(3.8205213546752929F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.6826256513595581F)));
            this.textBox17.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox17.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox17.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox17.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox17.Style.Font.Name = "Century Gothic";
            this.textBox17.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox17.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox17.StyleName = "Normal.TableBody";
            // Column 1 holds Total1.
            this.textBox17.Value = "= Fields.Total1";
            // 
            // panelPhone
            // 
            this.panelPhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelHandlingTimePhone,
            this.panelPhoneMetric});
            // panelPhone starts at 15.8 in (40.132 cm), where the handling panel ends, and is
            // 33.528 cm tall. It holds two child panels.
            this.panelPhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(15.800000190734863D));
            this.panelPhone.Name = "panelPhone";
            this.panelPhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(33.52800369262695313D));
            // 
            // panelHandlingTimePhone
            // 
            this.panelHandlingTimePhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalPhoneContacts,
            this.grphHandlingTimePhone,
            this.grphHandlingTimePhone1,
            this.shape4,
            this.txtHandlingTimePhoneTitle,
            this.txtHandlingTimePhoneDescription,
            this.tblHandlingTimePhone});
            // At (0, 0), this panel fills the top 20.828 cm of panelPhone; the remaining 33.528 −
            // 20.828 = 12.700 cm of panelPhone's height lies below it.
            this.panelHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.panelHandlingTimePhone.Name = "panelHandlingTimePhone";
            this.panelHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(20.82800483703613281D));
            // 
            // txtTotalPhoneContacts
            // 
            this.txtTotalPhoneContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.2381249964237213F)), Telerik.Reporting.Drawing.Unit.Cm((double)(3.8100016117095947F)));
            // Starts at 3.810 cm and ends at 4.318 cm, leaving 0.254 cm before the graph at 4.572
            // cm. Its text comes from resources.
            this.txtTotalPhoneContacts.Name = "txtTotalPhoneContacts";
            this.txtTotalPhoneContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(7.381875038146973F)), Telerik.Reporting.Drawing.Unit.Cm((double)(0.50800156593322754F)));
            this.txtTotalPhoneContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalPhoneContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalPhoneContacts.Value = resources.GetString("txtTotalPhoneContacts.Value");
            // 
            // coalGroup3
            // 
            coalGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            // This third graph also groups categories by Fields.Location and follows the same
            // wiring as the other two.
            coalGroup3.Name = "ctgGrpPhoneChannel";
            this.grphHandlingTimePhone.CategoryGroups.Add(coalGroup3);
            this.grphHandlingTimePhone.CoordinateSystems.Add(this.cartesianCoordinateSystem13);
            this.grphHandlingTimePhone.DataSource = null;
            this.grphHandlingTimePhone.Legend.Position = Telerik.Reporting.GraphItemPosition.RightCenter;
            this.grphHandlingTimePhone.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Starts at 4.572 cm and is 7.366 cm tall, so it ends at 11.938 cm, inside
            // panelHandlingTimePhone's 20.828 cm height.
            this.grphHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm((double)(0.25399994850158691F)), Telerik.Reporting.Drawing.Unit.Cm((double)(4.5719995498657227F)));
            this.grphHandlingTimePhone.Name = "grphHandlingTimePhone";
            this.grphHandlingTimePhone.NoDataMessage = "";
            this.grphHandlingTimePhone.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimePhone.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimePhone.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimePhone.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimePhone.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimePhone.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimePhone.Series.Add(this.barSeries3);
            this.grphHandlingTimePhone.SeriesGroups.Add(graphGroup3);
            // At 19.036 cm, this graph is wider than the other two (18.936 and 18.944 cm) and
            // shorter than both (7.366 cm against 8.382 cm).
            this.grphHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm((double)(19.036001205444336F)), Telerik.Reporting.Drawing.Unit.Cm((double)(7.366001129150391F)));
            this.grphHandlingTimePhone.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimePhone.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // 
            // graphTitle3
            // 
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Hidden like the other titles; its text is "graph2".
            graphTitle3.Style.Visible = false;
            graphTitle3.Text = "graph2";
            this.grphHandlingTimePhone.Titles.Add(graphTitle3);
            // 
            // cartesianCoordinateSystem13
            // 
            this.cartesianCoordinateSystem13.Name = "cartesianCoordinateSystem13";
            // graphAxis75 gets category scale 15 for locations, and graphAxis76 gets numerical
            // scale 15 for values.
            this.cartesianCoordinateSystem13.XAxis = this.graphAxis75;
            this.cartesianCoordinateSystem13.YAxis = this.graphAxis76;
            // 
            // graphAxis75
            // 
            this.graphAxis75.LabelAngle = 315;
            this.graphAxis75.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis75.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis75.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis75.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis75.MinorGridLineStyle.Visible = false;
            this.graphAxis75.Name = "GraphAxis1";
            this.graphAxis75.Scale = categoryScale15;
            // 
            // graphAxis76
            // 
            this.graphAxis76.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis76.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis76.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis76.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis76.MinorGridLineStyle.Visible = false;
            this.graphAxis76.Name = "GraphAxis2";
            this.graphAxis76.Scale = numericalScale15;
            // 
            // barSeries3
            // 
            this.barSeries3.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            // Stacked and bound to coalGroup3 and cartesianCoordinateSystem13, so each location
            // gets one bar of period segments on this graph.
            this.barSeries3.CategoryGroup = coalGroup3;
            this.barSeries3.CoordinateSystem = this.cartesianCoordinateSystem13;
            this.barSeries3.LegendItem.Value = "= Fields.Period";
            // 
            // graphGroup3
            // 
            graphGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // Splits the series by Fields.Period in ascending order, matching the legend text set
            // on barSeries3.
            graphGroup3.Name = "srsGrpPhoneChannel";
            graphGroup3.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries3.SeriesGroup = graphGroup3;
            // The final step sets the plotted value to Fields.Value. The series group was assigned
            // on the line before, completing the links between this graph's series and its groups.
            this.barSeries3.Y = "= (Fields.Value)";
        }
    }
}

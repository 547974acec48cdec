/*
 * Configures the layout, styling and data bindings of several report sections in code. These are a
 * social-media metric table's text cells, two polar-coordinate graphs drawn as pie-style charts,
 * heading texts and horizontal rules, and a panel of employee summary sections: a complete
 * status-wise table and the body columns of a channel-wise table. One private method sets
 * properties on instance fields and on local group, scale, title and rule objects, then attaches
 * each local to the graph, series or table that owns it. Data reaches these items only at report
 * processing time, through "= Fields.…" expressions and DataSource bindings that take nested
 * collections from the current data item. Every statement dereferences an instance field, so those
 * fields must already hold constructed items when the method runs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralQuarterlyReport.
    /// </summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
		/// <summary>
		/// Creates no report items of its own; it only configures the items held in fields and
		/// builds the groups, scales, titles and formatting rule they need. Nearly every collection
		/// call here is an Add or AddRange, so a second call on the same instance would append a
		/// second set of graph groups, series, titles, table columns, column groups and child items
		/// rather than replace them.
		/// </summary>
		private void InitializeStatusSummaryAndSocialMediaMetrics()
		{
            // The resource manager reads the resources embedded for the GeneralQuarterlyReport
            // type. Here it supplies only the text of txtTotalMessagesMadeSocialMediaMetric,
            // through GetString, which returns null when the key is absent.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralQuarterlyReport));
            // The graph groups are split between the two graphs. 56 and 57 are the category and
            // series groups of grphContactHandlingSocialMedia, and 58 and 59 those of its
            // barSeries16. 60 to 63 play the same four roles for graph1 and barSeries17.
            Telerik.Reporting.GraphGroup graphGroup56 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup57 = new Telerik.Reporting.GraphGroup();
            // Each graph gets its own title, numerical scale for the angular axis and category
            // scale for the radial axis. The set numbered 14 goes to
            // grphContactHandlingSocialMedia and the set numbered 15 to graph1.
            Telerik.Reporting.GraphTitle graphTitle14 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale14 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale14 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup58 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup59 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup60 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup61 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle15 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale15 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale15 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup62 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup63 = new Telerik.Reporting.GraphGroup();
            // tableGroup1 to tableGroup8 become the eight column groups of
            // tblStatusWiseEmployeeSummary, one for each body column in the same order.
            // tableGroup9 and tableGroup10 form its row group hierarchy.
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            // A single conditional formatting rule is shared by all eight body cells of the
            // status-wise table. Because the cells hold the same instance, a row that matches the
            // rule is bolded across its full width, and any edit to the rule affects every cell at
            // once.
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            // 
            // tblSocialMediaMetricTable
            // 
            this.tblSocialMediaMetricTable.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.749369621276855D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            // The default border is none and transparent, and only the bottom edge is turned into
            // a solid light gray line, so rows are separated by one rule. The width set just
            // above, 12.7494 cm, equals the five cell widths that follow: 3.3032 + 2.4725 + 2.3810
            // + 2.0000 + 2.5927. The 1.4446 cm height is the 0.6826 cm cell height plus 0.7620 cm.
            this.tblSocialMediaMetricTable.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblSocialMediaMetricTable.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblSocialMediaMetricTable.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblSocialMediaMetricTable.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblSocialMediaMetricTable.Style.Font.Name = "Century Gothic";
            // Style values set explicitly on the item take precedence over the named style sheet
            // entry. The named style only fills in properties that are not set here.
            this.tblSocialMediaMetricTable.StyleName = "Normal.TableNormal";
            // 
            // textBox199
            // 
            this.textBox199.KeepTogether = false;
            // KeepTogether is set to false just above, so the cell may be split by a page break
            // instead of being moved whole to the next page. The other cells of this table get the
            // same setting.
            this.textBox199.Name = "textBox199";
            this.textBox199.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3032495975494385D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            // The border pattern repeats the table's, default none and bottom solid light gray, so
            // each data row ends in the same thin rule.
            this.textBox199.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox199.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox199.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox199.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox199.Style.Font.Name = "Century Gothic";
            this.textBox199.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox199.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox199.StyleName = "Normal.TableBody";
            // Shows the record's Period field unchanged, centered horizontally and vertically.
            // Period is also the grouping key that gives each slice of both graphs below its own
            // series.
            this.textBox199.Value = "= Fields.Period";
            // 
            // textBox201
            // 
            this.textBox201.KeepTogether = false;
            this.textBox201.Name = "textBox201";
            this.textBox201.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4724557399749756D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox201.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox201.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox201.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox201.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox201.Style.Font.Name = "Century Gothic";
            this.textBox201.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox201.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox201.StyleName = "Normal.TableBody";
            // WithInTime is shown as it comes. It is also the first operand of the sum in
            // textBox203.
            this.textBox201.Value = "= Fields.WithInTime";
            // 
            // textBox202
            // 
            this.textBox202.KeepTogether = false;
            this.textBox202.Name = "textBox202";
            this.textBox202.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.38100004196167D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox202.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox202.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox202.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox202.Style.Font.Name = "Century Gothic";
            this.textBox202.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox202.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox202.StyleName = "Normal.TableBody";
            // OutsideTime is shown as it comes and is the second operand of the textBox203 sum.
            this.textBox202.Value = "= Fields.OutsideTime";
            // 
            // textBox203
            // 
            this.textBox203.KeepTogether = false;
            this.textBox203.Name = "textBox203";
            // A fixed 2 cm width makes this the narrowest of the five cells. The total column it
            // holds needs only a short number.
            this.textBox203.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox203.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox203.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox203.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox203.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox203.Style.Font.Name = "Century Gothic";
            this.textBox203.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox203.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox203.StyleName = "Normal.TableBody";
            // The total is computed per row rather than read from a stored field. For example, a
            // record with WithInTime 12 and OutsideTime 3 shows 15. Changing either source field
            // name requires changing this expression as well.
            this.textBox203.Value = "= (Fields.WithInTime + Fields.OutsideTime)";
            // 
            // textBox209
            // 
            this.textBox209.Name = "textBox209";
            // Unlike the four cells above, this one leaves KeepTogether at its default value.
            this.textBox209.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926668643951416D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D));
            this.textBox209.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox209.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox209.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox209.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox209.Style.Font.Name = "Century Gothic";
            this.textBox209.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox209.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox209.StyleName = "Normal.TableBody";
            // Shows the record's Type field as the fifth value of the row.
            this.textBox209.Value = "= Fields.Type";
            // 
            // txtTotalMessagesMadeSocialMediaMetric
            // 
            this.txtTotalMessagesMadeSocialMediaMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.17957301437854767D), Telerik.Reporting.Drawing.Unit.Cm(16.806529998779297D));
            // Location is measured from the parent container's top-left corner. This text starts
            // 16.81 cm down, at the left edge, and spans 9.16 cm in width at a 10 pt font size.
            this.txtTotalMessagesMadeSocialMediaMetric.Name = "txtTotalMessagesMadeSocialMediaMetric";
            this.txtTotalMessagesMadeSocialMediaMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.159875869750977D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalMessagesMadeSocialMediaMetric.Style.Font.Name = "Century Gothic";
            this.txtTotalMessagesMadeSocialMediaMetric.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            // The displayed text comes from the embedded resources under the key
            // "txtTotalMessagesMadeSocialMediaMetric.Value", so change it there, not in code. A
            // missing key leaves Value null.
            this.txtTotalMessagesMadeSocialMediaMetric.Value = resources.GetString("txtTotalMessagesMadeSocialMediaMetric.Value");
            // 
            // txtSocialMediaMetricDescription
            // 
            this.txtSocialMediaMetricDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1531146764755249D), Telerik.Reporting.Drawing.Unit.Cm(13.721291542053223D));
            // The description starts at 13.72 cm. That is just below shape25, which begins at
            // 13.50 cm and is 0.072 in (about 0.18 cm) tall, ending near 13.69 cm. The description
            // is therefore drawn under the heading rule without overlapping it.
            this.txtSocialMediaMetricDescription.Name = "txtSocialMediaMetricDescription";
            this.txtSocialMediaMetricDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtSocialMediaMetricDescription.Style.Font.Name = "Century Gothic";
            this.txtSocialMediaMetricDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Fixed text that is not bound to any data field.
            this.txtSocialMediaMetricDescription.Value = "Social media description";
            // 
            // shape25
            // 
            this.shape25.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(13.504332542419434D));
            this.shape25.Name = "shape25";
            // An east-west line shape draws a horizontal line across the 19.558 cm width. The
            // 0.072 in height is only the box the line sits in.
            this.shape25.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape25.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape25.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line takes Style.Color. The same ARGB value is used for shape29, shape30 and the
            // section titles, so all of them share one accent color.
            this.shape25.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphContactHandlingSocialMedia
            // 
            this.grphContactHandlingSocialMedia.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormForSocialMedia"));
            // The binding just above sets DataSource at processing time from the
            // ContactsPerHandlingTimeNormForSocialMedia member of the current data item. This
            // category group has a name but no Grouping, so every record falls into a single
            // category, and the whole circle belongs to that one category.
            graphGroup56.Name = "ctgGrpPhoneChannel";
            this.grphContactHandlingSocialMedia.CategoryGroups.Add(graphGroup56);
            // The coordinate system pairs a numerical angular axis with a category radial axis,
            // both configured below. This polar setup is what turns the bar series into pie slices
            // instead of upright bars.
            this.grphContactHandlingSocialMedia.CoordinateSystems.Add(this.polarCoordinateSystem14);
            // Null at design time, because the DataSource binding added above supplies the
            // collection when the report is processed.
            this.grphContactHandlingSocialMedia.DataSource = null;
            this.grphContactHandlingSocialMedia.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A zero line width means no outline is drawn around the legend. The plot area below
            // uses the same setting.
            this.grphContactHandlingSocialMedia.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactHandlingSocialMedia.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.644939422607422D), Telerik.Reporting.Drawing.Unit.Cm(2.016331672668457D));
            this.grphContactHandlingSocialMedia.Name = "grphContactHandlingSocialMedia";
            this.grphContactHandlingSocialMedia.NoDataMessage = "";
            // NoDataStyle applies only when the bound collection yields no records. In that case
            // the frame is solid, and the text is Firebrick, 11 pt and centered.
            this.grphContactHandlingSocialMedia.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphContactHandlingSocialMedia.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphContactHandlingSocialMedia.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactHandlingSocialMedia.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphContactHandlingSocialMedia.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactHandlingSocialMedia.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactHandlingSocialMedia.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactHandlingSocialMedia.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries16 is the only series of this graph. The series grouping added next makes
            // it render as one slice per Period.
            this.grphContactHandlingSocialMedia.Series.Add(this.barSeries16);
            // Grouping the graph's series by Period creates one series instance for each distinct
            // Period value. Those instances are what the Stacked100 arrangement divides the circle
            // between.
            graphGroup57.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup57.Name = "srsGrpPhoneChannel";
            this.grphContactHandlingSocialMedia.SeriesGroups.Add(graphGroup57);
            this.grphContactHandlingSocialMedia.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.656513690948486D), Telerik.Reporting.Drawing.Unit.Cm(4.0900421142578125D));
            this.grphContactHandlingSocialMedia.Style.Font.Name = "Century Gothic";
            this.grphContactHandlingSocialMedia.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // A 10 px padding on every side keeps the chart and legend inside a margin within the
            // 5.66 × 4.09 cm item.
            this.grphContactHandlingSocialMedia.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactHandlingSocialMedia.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactHandlingSocialMedia.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphContactHandlingSocialMedia.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title is positioned and styled, but Visible is false, so "graph2" never renders.
            // Only the legend, which shows each slice's Period, identifies the slices.
            graphTitle14.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle14.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle14.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle14.Style.Visible = false;
            graphTitle14.Text = "graph2";
            this.grphContactHandlingSocialMedia.Titles.Add(graphTitle14);
            // The angular axis uses the numerical scale, so Value decides how much arc a slice
            // gets. The radial axis uses the category scale, so the single category spans the
            // radius. Both axes are hidden, leaving only the slices visible.
            this.polarCoordinateSystem14.AngularAxis = this.graphAxis74;
            this.polarCoordinateSystem14.Name = "polarCoordinateSystem3";
            this.polarCoordinateSystem14.RadialAxis = this.graphAxis75;
            this.graphAxis74.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis74.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis74.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis74.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis74.MinorGridLineStyle.Visible = false;
            this.graphAxis74.Name = "GraphAxis2";
            this.graphAxis74.Scale = numericalScale14;
            this.graphAxis74.Style.Visible = false;
            this.graphAxis75.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis75.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis75.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis75.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis75.MinorGridLineStyle.Visible = false;
            this.graphAxis75.Name = "GraphAxis1";
            // A spacing slot count of 0 adds no empty slots around the single category. The slices
            // therefore use the whole radial range.
            categoryScale14.SpacingSlotCount = 0D;
            this.graphAxis75.Scale = categoryScale14;
            this.graphAxis75.Style.Visible = false;
            // Stacked100 turns each series' value into its share of the category total. For
            // example, Period values 30 and 70 become 30% and 70% of the circle, which are arcs of
            // 108° and 252°.
            this.barSeries16.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            graphGroup58.Name = "ctgGrpPhoneChannel";
            this.barSeries16.CategoryGroup = graphGroup58;
            this.barSeries16.CoordinateSystem = this.polarCoordinateSystem14;
            // Both the label and X use Value. The slice label shows the raw figure, while the
            // slice size comes from that figure's percentage share.
            this.barSeries16.DataPointLabel = "= Fields.Value";
            // Each series contributes one legend entry labelled with its Period, matching the
            // Period grouping of the series groups.
            this.barSeries16.LegendItem.Value = "= Fields.Period";
            // The series' own SeriesGroup repeats the Period grouping of the graph's series group.
            // Its CategoryGroup mirrors the graph's ungrouped category group.
            graphGroup59.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup59.Name = "srsGrpPhoneChannel";
            this.barSeries16.SeriesGroup = graphGroup59;
            this.barSeries16.X = "= Fields.Value";
            // 
            // graph1
            // 
            this.graph1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.SocialMediaContactsMetric"));
            // graph1 repeats the pie setup of grphContactHandlingSocialMedia with its own groups,
            // coordinate system, axes and series, but it binds to the SocialMediaContactsMetric
            // collection. A change to one graph's structure is not carried over to the other.
            graphGroup60.Name = "ctgGrpPhoneChannel";
            this.graph1.CategoryGroups.Add(graphGroup60);
            this.graph1.CoordinateSystems.Add(this.polarCoordinateSystem15);
            this.graph1.DataSource = null;
            this.graph1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.graph1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Placed 14.74 cm down and 13.26 cm from the left of its parent. At 6.03 × 4.77 cm it
            // is larger than the 5.66 × 4.09 cm contact handling graph.
            this.graph1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.260738372802734D), Telerik.Reporting.Drawing.Unit.Cm(14.73749828338623D));
            this.graph1.Name = "graph1";
            this.graph1.NoDataMessage = "";
            this.graph1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.graph1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.graph1.NoDataStyle.Font.Name = "Century Gothic";
            this.graph1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.graph1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.graph1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.graph1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.graph1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.graph1.Series.Add(this.barSeries17);
            // As in the first graph, one series instance is created for each distinct Period, and
            // those instances share the circle.
            graphGroup61.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup61.Name = "srsGrpPhoneChannel";
            this.graph1.SeriesGroups.Add(graphGroup61);
            this.graph1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.027390480041504D), Telerik.Reporting.Drawing.Unit.Cm(4.768874168395996D));
            this.graph1.Style.Font.Name = "Century Gothic";
            this.graph1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.graph1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title is hidden in the same way as graphTitle14, so its text never shows.
            graphTitle15.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle15.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle15.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle15.Style.Visible = false;
            graphTitle15.Text = "graph2";
            this.graph1.Titles.Add(graphTitle15);
            // The angular axis takes the numerical scale that sizes the slices, and the radial
            // axis takes the category scale. Both axes are hidden further down.
            this.polarCoordinateSystem15.AngularAxis = this.graphAxis76;
            this.polarCoordinateSystem15.Name = "polarCoordinateSystem3";
            this.polarCoordinateSystem15.RadialAxis = this.graphAxis77;
            this.graphAxis76.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis76.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis76.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis76.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis76.MinorGridLineStyle.Visible = false;
            this.graphAxis76.Name = "GraphAxis2";
            this.graphAxis76.Scale = numericalScale15;
            this.graphAxis76.Style.Visible = false;
            this.graphAxis77.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis77.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis77.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis77.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis77.MinorGridLineStyle.Visible = false;
            this.graphAxis77.Name = "GraphAxis1";
            // No spacing slots, so the slices fill the radial range just as in the first graph.
            categoryScale15.SpacingSlotCount = 0D;
            this.graphAxis77.Scale = categoryScale15;
            this.graphAxis77.Style.Visible = false;
            // Stacked100 again divides the circle by share of the total: Period values 40, 40 and
            // 20 become arcs of 144°, 144° and 72°.
            this.barSeries17.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            graphGroup62.Name = "ctgGrpPhoneChannel";
            this.barSeries17.CategoryGroup = graphGroup62;
            this.barSeries17.CoordinateSystem = this.polarCoordinateSystem15;
            // The label shows the raw Value, while the arc size comes from the percentage share.
            this.barSeries17.DataPointLabel = "= Fields.Value";
            this.barSeries17.LegendItem.Value = "= Fields.Period";
            graphGroup63.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup63.Name = "srsGrpPhoneChannel";
            this.barSeries17.SeriesGroup = graphGroup63;
            this.barSeries17.X = "= Fields.Value";
            // 
            // panelEmployeeProductivitySummary
            // 
            this.panelEmployeeProductivitySummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtStatusWiseEmployeeSummary,
            this.txtStatusWiseEmployeeDescription,
            this.tblStatusWiseEmployeeSummary,
            this.shape29,
            this.txtChannelWiseEmployeeSummary,
            this.shape30,
            this.txtChannelWiseEmployeeDescription,
            this.tblChannelWiseEmployeeSummary,
            this.txtEmailWiseEmployeeTitle,
            this.txtEmailWiseEmployeeDescription,
            this.shape31,
            this.tblEmailWiseEmployeeSummary,
            this.txtPhoneWiseEmployeeSummaryTitle,
            this.shape34,
            this.txtPhoneWiseEmployeeSummaryDescription,
            this.tblPhoneWiseEmployeeSummary,
            this.txtLetterWiseEmployeeSummaryTitle,
            this.txtLetterWiseEmployeeSummaryDescription,
            this.shape32,
            this.tblLetterWiseEmployeeSummary,
            this.txtEmployeeEmailHandlingDescription,
            this.shape40,
            this.tblEmployeeEmailHandling,
            this.txtEmployeeEmailHandlingTitle});
            // The 24 child items added just above form six sections, each with a title, a
            // horizontal rule, a description and a table: status, channel, email, phone, letter
            // and email handling. Child positions are measured from the panel's top-left corner.
            // The panel itself sits 298.8 cm down its container, so it ends near 325.7 cm given
            // its 26.9 cm height.
            this.panelEmployeeProductivitySummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0426485575735569D), Telerik.Reporting.Drawing.Unit.Cm(298.8000183105469D));
            this.panelEmployeeProductivitySummary.Name = "panelEmployeeProductivitySummary";
            // The 19.913 cm width holds the 19.3813 cm status-wise table at x 0 and the 19.558 cm
            // rules. shape30, at x 0.0475 cm, reaches 19.6055 cm.
            this.panelEmployeeProductivitySummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.91313934326172D), Telerik.Reporting.Drawing.Unit.Cm(26.899980545043945D));
            // 
            // txtStatusWiseEmployeeSummary
            // 
            this.txtStatusWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.07702433317899704D), Telerik.Reporting.Drawing.Unit.Inch(0.15747883915901184D));
            // The title is placed in inches: 0.1575 in down (0.40 cm) and 0.2 in tall (0.508 cm).
            // It ends at 0.908 cm, just above shape29 at 0.929 cm.
            this.txtStatusWiseEmployeeSummary.Name = "txtStatusWiseEmployeeSummary";
            this.txtStatusWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same accent color as the section rules ties each title to the line beneath it.
            this.txtStatusWiseEmployeeSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtStatusWiseEmployeeSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtStatusWiseEmployeeSummary.Style.Font.Strikeout = false;
            this.txtStatusWiseEmployeeSummary.Style.Font.Underline = false;
            // Bottom vertical alignment keeps the title text against the rule that follows it.
            this.txtStatusWiseEmployeeSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtStatusWiseEmployeeSummary.Value = "Status-wise employee\'s summary";
            // 
            // txtStatusWiseEmployeeDescription
            // 
            this.txtStatusWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.19564180076122284D), Telerik.Reporting.Drawing.Unit.Cm(1.1831629276275635D));
            // The description box runs from 1.183 to 2.199 cm, leaving 0.254 cm before the table
            // starts at 2.453 cm.
            this.txtStatusWiseEmployeeDescription.Name = "txtStatusWiseEmployeeDescription";
            this.txtStatusWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtStatusWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtStatusWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Placeholder text that is not bound to data.
            this.txtStatusWiseEmployeeDescription.Value = "Status-wise employee\'s summary description";
            // 
            // tblStatusWiseEmployeeSummary
            // 
            this.tblStatusWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeStatusWiseSummary"));
            // The binding just above makes the table read EmployeeStatusWiseSummary from the
            // current data item. The eight body columns are added left to right. Their widths sum
            // to 19.3815 cm, matching the 19.3813 cm table width set further down apart from
            // rounding.
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2656939029693604D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.004990339279175D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3656582832336426D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.149554491043091D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.271263599395752D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.006682872772217D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9999984502792358D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.317499876022339D)));
            // A single body row of 0.6826 cm serves as the template. The Detail row group below
            // repeats it once for each record.
            this.tblStatusWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            // SetCellContent takes the row first and then the column, and these calls are not in
            // column order. Left to right, the columns read EmployeeName (textBox255), LoginTime
            // (260), Column1 (257), Column2 (263), Column3 (262), Column4 (261), Column5 (264) and
            // Unknown (250). Each cell's width matches its column.
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox255);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox257);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox260);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox261);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox262);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox263);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox264);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox250);
            // Each TableGroup's ReportItem is the header cell of one column. None of these groups
            // has a Grouping, so each column is static and gets exactly one header instead of
            // repeating per data value.
            tableGroup1.ReportItem = this.textBox266;
            tableGroup2.Name = "group3";
            tableGroup2.ReportItem = this.textBox267;
            tableGroup3.ReportItem = this.textBox270;
            tableGroup4.Name = "group11";
            tableGroup4.ReportItem = this.textBox271;
            tableGroup5.Name = "group10";
            tableGroup5.ReportItem = this.textBox272;
            tableGroup6.Name = "group9";
            tableGroup6.ReportItem = this.textBox273;
            tableGroup7.Name = "group19";
            tableGroup7.ReportItem = this.textBox274;
            tableGroup8.Name = "group23";
            tableGroup8.ReportItem = this.textBox258;
            // Column groups are added in body column order: tableGroup1's header sits over column
            // 0 (EmployeeName) and tableGroup8's over column 7 (Unknown). Their count, eight,
            // matches the eight body columns, so a new column needs both a body column and a
            // column group in the same position.
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup1);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup2);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup3);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup4);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup5);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup6);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup7);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup8);
            // When the table spans several pages, the header row is printed again at the top of
            // each page.
            this.tblStatusWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            // Null at design time, because the EmployeeStatusWiseSummary binding fills it during
            // processing.
            this.tblStatusWiseEmployeeSummary.DataSource = null;
            // Items lists every cell the table owns: the eight body cells and the eight header
            // cells, 16 in all. A cell placed with SetCellContent or used as a group's ReportItem
            // is also listed here.
            this.tblStatusWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox255,
            this.textBox257,
            this.textBox260,
            this.textBox261,
            this.textBox262,
            this.textBox263,
            this.textBox264,
            this.textBox250,
            this.textBox266,
            this.textBox267,
            this.textBox270,
            this.textBox271,
            this.textBox272,
            this.textBox273,
            this.textBox274,
            this.textBox258});
            // Allows the table to begin on one page and continue on the next rather than jumping
            // whole to a new page.
            this.tblStatusWiseEmployeeSummary.KeepTogether = false;
            this.tblStatusWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.453162908554077D));
            this.tblStatusWiseEmployeeSummary.Name = "tblStatusWiseEmployeeSummary";
            this.tblStatusWiseEmployeeSummary.NoDataMessage = "";
            this.tblStatusWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblStatusWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // tableGroup10, named Detail, has a Grouping with a null expression, which makes it a
            // detail group that emits one body row per record. tableGroup9 is nested inside it as
            // its only child.
            tableGroup9.Name = "group1";
            tableGroup10.ChildGroups.Add(tableGroup9);
            tableGroup10.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup10.Name = "Detail";
            this.tblStatusWiseEmployeeSummary.RowGroups.Add(tableGroup10);
            // The width, 19.3813 cm, equals the sum of the columns. The height, 1.4446 cm, is the
            // 0.6826 cm body row plus 0.7620 cm, and it is only the design size: rendering adds
            // one body row per record.
            this.tblStatusWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.3813419342041D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            this.tblStatusWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblStatusWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblStatusWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblStatusWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblStatusWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblStatusWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox255
            // 
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            // The filter added just above matches rows whose IsTotal field equals "True", and the
            // rule then sets only Bold. For example, a summary row flagged as a total renders all
            // eight cells in bold, while ordinary employee rows keep the normal weight.
            formattingRule1.Style.Font.Bold = true;
            // This is the first of the eight body cells to take the same rule instance. The other
            // seven add it the same way below.
            this.textBox255.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox255.Name = "textBox255";
            this.textBox255.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2656941413879395D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox255.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox255.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox255.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox255.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox255.Style.Font.Name = "Century Gothic";
            // The 0.1 in left padding keeps left-aligned text away from the cell edge. These cells
            // are left aligned, while the social-media table cells are centered.
            this.textBox255.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox255.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox255.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox255.StyleName = "Normal.TableBody";
            // Column 0 holds the employee's name. On total rows it is the first bold cell.
            this.textBox255.Value = "= Fields.EmployeeName";
            // 
            // textBox257
            // 
            this.textBox257.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            // Column 2 in the layout, although this is the second body cell added to the table's
            // items.
            this.textBox257.Name = "textBox257";
            this.textBox257.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.365656614303589D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox257.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox257.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox257.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox257.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox257.Style.Font.Name = "Century Gothic";
            this.textBox257.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox257.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox257.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox257.StyleName = "Normal.TableBody";
            // Column1 is shown in column 2, between LoginTime and Column2.
            this.textBox257.Value = "= Fields.Column1";
            // 
            // textBox260
            // 
            this.textBox260.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox260.Name = "textBox260";
            this.textBox260.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.004988670349121D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox260.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox260.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox260.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox260.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox260.Style.Font.Name = "Century Gothic";
            this.textBox260.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox260.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox260.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox260.StyleName = "Normal.TableBody";
            // LoginTime is shown in column 1, right after the name.
            this.textBox260.Value = "= Fields.LoginTime";
            // 
            // textBox261
            // 
            this.textBox261.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox261.Name = "textBox261";
            this.textBox261.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.006682872772217D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox261.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox261.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox261.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox261.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox261.Style.Font.Name = "Century Gothic";
            this.textBox261.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox261.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox261.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox261.StyleName = "Normal.TableBody";
            // Column4 is shown in column 5.
            this.textBox261.Value = "= Fields.Column4";
            // 
            // textBox262
            // 
            this.textBox262.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox262.Name = "textBox262";
            this.textBox262.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2712628841400146D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox262.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox262.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox262.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox262.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox262.Style.Font.Name = "Century Gothic";
            this.textBox262.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox262.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox262.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox262.StyleName = "Normal.TableBody";
            // Column3 is shown in column 4.
            this.textBox262.Value = "= Fields.Column3";
            // 
            // textBox263
            // 
            this.textBox263.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox263.Name = "textBox263";
            this.textBox263.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1495537757873535D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox263.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox263.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox263.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox263.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox263.Style.Font.Name = "Century Gothic";
            this.textBox263.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox263.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox263.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox263.StyleName = "Normal.TableBody";
            // Column2 is shown in column 3.
            this.textBox263.Value = "= Fields.Column2";
            // 
            // textBox264
            // 
            this.textBox264.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox264.Name = "textBox264";
            this.textBox264.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9999985694885254D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox264.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox264.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox264.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox264.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox264.Style.Font.Name = "Century Gothic";
            this.textBox264.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox264.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox264.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox264.StyleName = "Normal.TableBody";
            // Column5 is shown in column 6.
            this.textBox264.Value = "= Fields.Column5";
            // 
            // textBox250
            // 
            this.textBox250.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.textBox250.Name = "textBox250";
            this.textBox250.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.317499876022339D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox250.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox250.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox250.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox250.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox250.Style.Font.Name = "Century Gothic";
            this.textBox250.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox250.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox250.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox250.StyleName = "Normal.TableBody";
            // Unknown is shown in the last column, 7. Its 2.3175 cm width matches the last body
            // column.
            this.textBox250.Value = "= Fields.Unknown";
            // 
            // shape29
            // 
            this.shape29.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.9291629195213318D));
            // Placed at 0.929 cm, between the title's bottom at 0.908 cm and the description's top
            // at 1.183 cm.
            this.shape29.Name = "shape29";
            this.shape29.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape29.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape29.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The rule uses the same accent color as the title above it.
            this.shape29.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtChannelWiseEmployeeSummary
            // 
            this.txtChannelWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11245930939912796D), Telerik.Reporting.Drawing.Unit.Inch(1.968505859375D));
            // The channel title is placed in inches: 1.968505859375 in is 5.0 cm down. With its
            // 0.508 cm height it ends at 5.508 cm, just above shape30 at 5.529 cm.
            this.txtChannelWiseEmployeeSummary.Name = "txtChannelWiseEmployeeSummary";
            this.txtChannelWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtChannelWiseEmployeeSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtChannelWiseEmployeeSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtChannelWiseEmployeeSummary.Style.Font.Strikeout = false;
            this.txtChannelWiseEmployeeSummary.Style.Font.Underline = false;
            this.txtChannelWiseEmployeeSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Fixed title text, styled like the status-wise title with 14 pt text and the accent
            // color.
            this.txtChannelWiseEmployeeSummary.Value = "Channel-wise employee\'s summary";
            // 
            // shape30
            // 
            this.shape30.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.047521647065877914D), Telerik.Reporting.Drawing.Unit.Cm(5.529171466827393D));
            // This rule sits 0.0475 cm to the right of shape29, which starts at x 0.
            this.shape30.Name = "shape30";
            this.shape30.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape30.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape30.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape30.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtChannelWiseEmployeeDescription
            // 
            this.txtChannelWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2856466472148895D), Telerik.Reporting.Drawing.Unit.Cm(5.767296314239502D));
            // The description runs from 5.767 to 6.783 cm, under the channel rule.
            this.txtChannelWiseEmployeeDescription.Name = "txtChannelWiseEmployeeDescription";
            this.txtChannelWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtChannelWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtChannelWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Placeholder text that is not bound to data.
            this.txtChannelWiseEmployeeDescription.Value = "Channel-wise employee\'s summary description";
            // 
            // tblChannelWiseEmployeeSummary
            // 
            this.tblChannelWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeChannelWiseSummary"));
            // The binding just above makes this table read EmployeeChannelWiseSummary from the
            // current data item. Nine body columns are added left to right, and their widths sum
            // to about 18.153 cm.
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2051689624786377D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1332733631134033D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1699492931365967D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1220366954803467D)));
            // A fixed 2 cm column in the middle of the table. The columns after it are narrower,
            // between 1.60 and 1.68 cm.
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6101704835891724D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.599313735961914D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.677423119544983D)));
            // The ninth and last body column is 1.6358 cm wide, bringing the column total to about
            // 18.153 cm.
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.635827660560608D)));
        }
    }
}

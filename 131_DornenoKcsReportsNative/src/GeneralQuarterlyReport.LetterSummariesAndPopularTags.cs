/*
 * Lays out the letter-channel part of a quarterly Telerik report and the start of its popular-tags
 * section by setting geometry, fonts, borders and data bindings on report items held in fields of
 * this partial class. A circular chart bound to LetterCountForChart stacks one bar series to 100
 * percent, so each distinct Value gets a share of the circle sized by its Total. Two panels each
 * stack a title, a red rule, a description and a one-row detail table, filled at render time from
 * LetterContactSummary or LetterHandlingSummary. The method only configures objects: every field
 * it touches must already hold an instance, and the grouping, scale and title objects it creates
 * as locals stay alive only through the items they are attached to.
 */
using System;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    ///<summary>
    ///Summary description for Report.
    ///</summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Sets properties on fields of the partial class, so each of those fields must already
        /// refer to a constructed object when this runs; the first property access on a null field
        /// throws NullReferenceException. Nothing is returned. The whole effect is the state left
        /// on the report items, which Telerik reads later when it binds data and renders.
        /// </summary>
        private void InitializeLetterSummariesAndPopularTags()
        {
            // Looks up resources by the GeneralQuarterlyReport type, so GetString below reads from
            // the resource set embedded for that class. A key that is not there gives null rather
            // than text.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralQuarterlyReport));
            // graphGroup9 becomes the chart's single category group (no Grouping is added to it,
            // so all rows share one category). graphGroup10 becomes the series group that splits
            // rows by Fields.Value.
            Telerik.Reporting.GraphGroup graphGroup9 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup10 = new Telerik.Reporting.GraphGroup();
            // tableGroup53 to 58 become the six column groups and tableGroup59 and 60 the row
            // groups of the contact table. tableGroup61 to 67 become the seven column groups and
            // tableGroup68 and 69 the row groups of the handling table. Each object is attached to
            // exactly one table below.
            Telerik.Reporting.TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup54 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup55 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup56 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup57 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup58 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup59 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup60 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup61 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup62 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup63 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup64 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup65 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup66 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup67 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup68 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup69 = new Telerik.Reporting.TableGroup();

            // Only font decoration, alignment and text are set for this title here. Its location
            // and size are not assigned in this method.
            this.txtLetterCountTableTitle.Style.Font.Strikeout = false;
            this.txtLetterCountTableTitle.Style.Font.Underline = false;
            this.txtLetterCountTableTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterCountTableTitle.Value = "Contacts handling time [Letter channel]";

            // The x offset of 0.238125 cm equals the 0.09375 in used for the section titles
            // (0.09375 × 2.54), so description and title left edges line up. The height of 1.016
            // cm, starting at 1.0 cm, ends near 2.016 cm, just above the chart's y of 2.2 cm.
            this.txtLetterCountTableDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0.23812499642372131F)), Unit.Cm((double)(1.0001262426376343F)));
            this.txtLetterCountTableDescription.Name = "txtLetterCountTableDescription";
            this.txtLetterCountTableDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.050003051757812F)), Unit.Cm((double)(1.0160002708435059F)));
            this.txtLetterCountTableDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterCountTableDescription.Style.Font.Size = Unit.Point((double)(9));
            // The description text comes from the embedded resources under this exact key.
            // Renaming the key on only one side leaves the text box with a null value.
            this.txtLetterCountTableDescription.Value = resources.GetString("txtLetterCountTableDescription.Value");

            // At render time this expression sets the chart's DataSource from the
            // LetterCountForChart member of the current data item. That binding is where the chart
            // gets its rows; the null DataSource assigned below is only the starting value.
            this.graphLetterCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterCountForChart"));
            graphGroup9.Name = "ctgGrpPhoneStatus";
            this.graphLetterCount.CategoryGroups.Add(graphGroup9);
            // The same polarCoordinateSystem16 instance is also assigned to
            // barSeries18.CoordinateSystem further down. The series has to point at a coordinate
            // system that is registered with this graph.
            this.graphLetterCount.CoordinateSystems.Add(this.polarCoordinateSystem16);
            this.graphLetterCount.DataSource = null;
            this.graphLetterCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A line width of zero draws no border around the legend. PlotAreaStyle below uses the
            // same setting, so the plot area gets no outline either.
            this.graphLetterCount.Legend.Style.LineWidth = Unit.Inch((double)(0F));
            // The chart spans 11.445 cm to 11.445 + 7.583 = 19.028 cm horizontally and 2.2 cm to
            // 2.2 + 4.889 = 7.089 cm vertically.
            this.graphLetterCount.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(11.445332527160645F)), Unit.Cm((double)(2.1999948024749756F)));
            this.graphLetterCount.Name = "graphLetterCount";
            this.graphLetterCount.NoDataMessage = "";
            // The NoDataStyle settings only govern how the chart's no-data message looks when the
            // bound collection yields no rows. They do not affect normal rendering.
            this.graphLetterCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.graphLetterCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.graphLetterCount.NoDataStyle.Font.Name = "Century Gothic";
            this.graphLetterCount.NoDataStyle.Font.Size = Unit.Point((double)(11));
            this.graphLetterCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.graphLetterCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.graphLetterCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphLetterCount.PlotAreaStyle.LineWidth = Unit.Inch((double)(0F));
            // barSeries18 is the only series added, so every data point in the chart comes from
            // it.
            this.graphLetterCount.Series.Add(this.barSeries18);
            this.graphLetterCount.SeriesGroups.Add(graphGroup10);
            this.graphLetterCount.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(7.58284330368042F)), Unit.Cm((double)(4.8885321617126465F)));
            this.graphLetterCount.Style.Font.Name = "Century Gothic";
            this.graphLetterCount.Style.Font.Size = Unit.Point((double)(9));
            // Ten pixels of padding on all four sides shrink the area left for the plot inside the
            // 7.58 × 4.89 cm box.
            this.graphLetterCount.Style.Padding.Bottom = Unit.Pixel((double)(10F));
            this.graphLetterCount.Style.Padding.Left = Unit.Pixel((double)(10F));
            this.graphLetterCount.Style.Padding.Right = Unit.Pixel((double)(10F));
            this.graphLetterCount.Style.Padding.Top = Unit.Pixel((double)(10F));
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Unit.Inch((double)(0F));
            // The title is attached but hidden, so its text never appears in the output. Setting
            // Visible to true would print it at the top centre.
            graphTitle3.Style.Visible = false;
            graphTitle3.Text = "graph2";
            this.graphLetterCount.Titles.Add(graphTitle3);
            // In this polar system, angle is driven by the numerical scale and radius by the
            // category scale. A bar series plotted this way draws ring segments rather than
            // upright bars.
            this.polarCoordinateSystem16.AngularAxis = this.graphAxis78;
            this.polarCoordinateSystem16.Name = "polarCoordinateSystem7";
            this.polarCoordinateSystem16.RadialAxis = this.graphAxis79;
            this.graphAxis78.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MajorGridLineStyle.LineWidth = Unit.Pixel((double)(1));
            this.graphAxis78.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MinorGridLineStyle.LineWidth = Unit.Pixel((double)(1));
            this.graphAxis78.MinorGridLineStyle.Visible = false;
            this.graphAxis78.Name = "GraphAxis2";
            // Putting numericalScale1 on the angular axis turns each point's X value (Fields.Total
            // below) into a sweep angle.
            this.graphAxis78.Scale = numericalScale1;
            // Both axes are hidden, so only the segments, labels and legend are drawn, with no
            // axis lines or tick labels.
            this.graphAxis78.Style.Visible = false;
            this.graphAxis79.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis79.MajorGridLineStyle.LineWidth = Unit.Pixel((double)(1));
            this.graphAxis79.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis79.MinorGridLineStyle.LineWidth = Unit.Pixel((double)(1));
            this.graphAxis79.MinorGridLineStyle.Visible = false;
            this.graphAxis79.Name = "GraphAxis1";
            // With no spacing slots, the single category fills the whole radius and leaves no
            // empty gap band.
            categoryScale1.SpacingSlotCount = 0;
            this.graphAxis79.Scale = categoryScale1;
            this.graphAxis79.Style.Visible = false;
            // Stacked100 scales each category's stacked values to 100 percent of the angle. For
            // example, rows with Value A and Total 30 and Value B and Total 10 sweep 75 percent
            // (270°) and 25 percent (90°) of the circle.
            this.barSeries18.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            // This is the same graphGroup9 instance added to CategoryGroups above. Because that
            // group has no Grouping, every row lands in one category and therefore in one ring.
            this.barSeries18.CategoryGroup = graphGroup9;
            this.barSeries18.CoordinateSystem = this.polarCoordinateSystem16;
            // Each segment's label shows the raw Total rather than its percentage share, so the
            // labels in the A and B example read 30 and 10.
            this.barSeries18.DataPointLabel = "= Fields.Total";
            this.barSeries18.LegendItem.Value = "= Fields.Value";
            // Grouping by Fields.Value makes one series instance per distinct Value. Two rows with
            // the same Value fall into the same series and stack together within one segment
            // group.
            graphGroup10.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            graphGroup10.Name = "srsGrpPhoneStatus";
            this.barSeries18.SeriesGroup = graphGroup10;
            // X also uses Fields.Total, so a segment's angular size comes from the same number its
            // label prints. A Total of zero gives a zero-width segment.
            this.barSeries18.X = "= Fields.Total";

            // Adding these items to the panel makes their Location values relative to the panel's
            // top-left corner. Moving the panel moves all four items together.
            this.panelLetterContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtLetterContactSumaryDescription,
            this.txtLetterContactSummaryTitle,
            this.shape35,
            this.tblLetterContactSummary});
            // The panel's top sits at 3.4646 in (8.8 cm) and it is 4.8 cm (1.8898 in) tall, so it
            // ends near 5.354 in. That leaves about 0.354 in before the handling panel, which
            // starts at 5.7087 in.
            this.panelLetterContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch((double)(0.016666412353515625F)), Unit.Inch((double)(3.4645669460296631F)));
            this.panelLetterContactSummary.Name = "panelLetterContactSummary";
            this.panelLetterContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.558000564575195F)), Unit.Cm((double)(4.799999713897705F)));

            // Starts at 0.979 cm, just below the rule that ends at 0.762 + 0.183 = 0.945 cm. It
            // ends at 0.979 + 1.016 = 1.995 cm, above the table at 2.2 cm.
            this.txtLetterContactSumaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0.23812499642372131F)), Unit.Cm((double)(0.97895830869674683F)));
            this.txtLetterContactSumaryDescription.Name = "txtLetterContactSumaryDescription";
            this.txtLetterContactSumaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.050003051757812F)), Unit.Cm((double)(1.0160002708435059F)));
            this.txtLetterContactSumaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterContactSumaryDescription.Style.Font.Size = Unit.Point((double)(9));
            // The value is a literal string that carries inline span markup setting the font size.
            // It is stored exactly as written, with no binding expression.
            this.txtLetterContactSumaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Letter section descrip" +
    "tion</span></span>";
            // 
            // txtLetterContactSummaryTitle
            // 
            this.txtLetterContactSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch((double)(0.09375F)), Unit.Inch((double)(0.0833333358168602F)));
            this.txtLetterContactSummaryTitle.Name = "txtLetterContactSummaryTitle";
            // From y 0.0833 in, a 0.2 in height ends at 0.2833 in (0.72 cm). That keeps the title
            // just above the rule at 0.762 cm. The 7.475 in width equals 18.99 cm.
            this.txtLetterContactSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Inch((double)(7.475039005279541F)), Unit.Inch((double)(0.20000021159648895F)));
            // The RGB triple 176, 21, 19 is the shared accent used for every section title and
            // rule in this method. Changing one keeps the others unchanged.
            this.txtLetterContactSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterContactSummaryTitle.Style.Font.Size = Unit.Point((double)(14));
            this.txtLetterContactSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterContactSummaryTitle.Style.Font.Underline = false;
            this.txtLetterContactSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterContactSummaryTitle.Value = "Letter contact summary";
            // 
            // shape35
            // 
            this.shape35.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0F)), Unit.Cm((double)(0.7619996666908264F)));
            this.shape35.Name = "shape35";
            // An east-west LineShape draws a horizontal line across the shape's width. The 0.072
            // in height only sets the box the line is centred in.
            this.shape35.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // The width of 19.558 cm equals the panel width, so the rule runs edge to edge.
            this.shape35.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.558000564575195F)), Unit.Inch((double)(0.07200463861227036F)));
            this.shape35.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape35.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblLetterContactSummary
            // 
            this.tblLetterContactSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterContactSummary"));
            // Column widths sum to 4.3452 + 3.0685 + 3.0103 + 3.0583 + 2.7678 + 3.0795 = 19.3296
            // cm, which is the table width set below. Changing one width without the others
            // changes the table's right edge, which sits at 0.0426 + 19.3296 = 19.372 cm inside
            // the 19.558 cm panel.
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(4.345180511474609F))));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(3.0684897899627686F))));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(3.0102779865264893F))));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(3.058333158493042F))));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(2.7678208351135254F))));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(3.0794975757598877F))));
            // A single body row 0.6826 cm high acts as the template. The Detail row group repeats
            // it once per record of LetterContactSummary.
            this.tblLetterContactSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Unit.Cm((double)(0.6826257109642029F))));
            // SetCellContent takes (row, column, item), so the call order does not matter; the
            // index does. Column 0 shows TotalSession, and each ColumnN expression lands at column
            // index N, for example textBox343 with Column3 at index 3.
            this.tblLetterContactSummary.Body.SetCellContent(0, 0, this.textBox338);
            this.tblLetterContactSummary.Body.SetCellContent(0, 4, this.textBox339);
            this.tblLetterContactSummary.Body.SetCellContent(0, 2, this.textBox340);
            this.tblLetterContactSummary.Body.SetCellContent(0, 1, this.textBox341);
            this.tblLetterContactSummary.Body.SetCellContent(0, 3, this.textBox343);
            this.tblLetterContactSummary.Body.SetCellContent(0, 5, this.textBox344);
            // Each column group's ReportItem is the header cell above that column. Groups without
            // a Name still get a header.
            tableGroup53.ReportItem = this.textBox345;
            tableGroup54.Name = "group2";
            tableGroup54.ReportItem = this.textBox347;
            tableGroup55.Name = "group";
            tableGroup55.ReportItem = this.textBox348;
            tableGroup56.Name = "group18";
            tableGroup56.ReportItem = this.textBox349;
            tableGroup57.ReportItem = this.textBox350;
            tableGroup58.Name = "group17";
            tableGroup58.ReportItem = this.textBox351;
            // Column groups are added left to right, and their count (six) must match the six body
            // columns. An extra or missing group misaligns headers and cells.
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup53);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup54);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup55);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup56);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup57);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup58);
            // Starts with no data; the LetterContactSummary binding above supplies rows at render
            // time.
            this.tblLetterContactSummary.DataSource = null;
            // Every cell and header item placed through SetCellContent or a group's ReportItem is
            // also listed here as a child of the table. Six body cells and six headers make twelve
            // entries.
            this.tblLetterContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox338,
            this.textBox339,
            this.textBox340,
            this.textBox341,
            this.textBox343,
            this.textBox344,
            this.textBox345,
            this.textBox347,
            this.textBox348,
            this.textBox349,
            this.textBox350,
            this.textBox351});
            // With KeepTogether false, the table may break across pages instead of moving whole to
            // the next page.
            this.tblLetterContactSummary.KeepTogether = false;
            this.tblLetterContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0.042648557573556900F)), Unit.Cm((double)(2.2000000476837158F)));
            this.tblLetterContactSummary.Name = "tblLetterContactSummary";
            this.tblLetterContactSummary.NoDataMessage = "";
            this.tblLetterContactSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterContactSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterContactSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterContactSummary.NoDataStyle.Font.Size = Unit.Point((double)(11));
            this.tblLetterContactSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterContactSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // tableGroup60 carries a Grouping on null, which makes it the detail group: one row
            // instance per data record. tableGroup59 nests inside it as a child.
            tableGroup59.Name = "group1";
            tableGroup60.ChildGroups.Add(tableGroup59);
            tableGroup60.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup60.Name = "Detail";
            this.tblLetterContactSummary.RowGroups.Add(tableGroup60);
            // Height 1.4446 cm minus the 0.6826 cm body row leaves 0.762 cm for the header row.
            // The table therefore ends at 2.2 + 1.4446 = 3.645 cm, inside the 4.8 cm panel.
            this.tblLetterContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.329599380493164F)), Unit.Cm((double)(1.444625735282898F)));
            this.tblLetterContactSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            // The default border is a transparent double line and only the bottom edge is a solid
            // light-gray line. Only row-bottom rules show. Every body cell repeats the same border
            // settings.
            this.tblLetterContactSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterContactSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterContactSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.tblLetterContactSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterContactSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox338
            // 
            this.textBox338.Name = "textBox338";
            // The width of 4.345 cm matches body column 0. Each cell's size tracks its column
            // width and the 0.6826 cm row height.
            this.textBox338.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(4.345179080963135F)), Unit.Cm((double)(0.6826256513595581F)));
            this.textBox338.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox338.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox338.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox338.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox338.Style.Font.Name = "Century Gothic";
            // Only the first column gets 0.1 in of left padding. Its text is centred, so the
            // padding shifts the centring point slightly right.
            this.textBox338.Style.Padding.Left = Unit.Inch((double)(0.10000000149011612F));
            this.textBox338.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox338.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox338.StyleName = "Normal.TableBody";
            // Evaluated once per detail row against the current LetterContactSummary record. The
            // expression must name a member of that record exactly.
            this.textBox338.Value = "= Fields.TotalSession";

            this.textBox339.Name = "textBox339";
            this.textBox339.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(2.7678213119506836F)), Unit.Cm((double)(0.6826257109642029F)));
            this.textBox339.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox339.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox339.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox339.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox339.Style.Font.Name = "Century Gothic";
            this.textBox339.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox339.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox339.StyleName = "Normal.TableBody";
            // Goes into column index 4 through SetCellContent(0, 4, textBox339).
            this.textBox339.Value = "= Fields.Column4";

            this.textBox340.Name = "textBox340";
            this.textBox340.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(3.0102789402008057F)), Unit.Cm((double)(0.6826256513595581F)));
            this.textBox340.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox340.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox340.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox340.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox340.Style.Font.Name = "Century Gothic";
            this.textBox340.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox340.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox340.StyleName = "Normal.TableBody";
            this.textBox340.Value = "= Fields.Column2";

            this.textBox341.Name = "textBox341";
            this.textBox341.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(3.0684893131256104F)), Unit.Cm((double)(0.6826255917549133F)));
            this.textBox341.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox341.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox341.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox341.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox341.Style.Font.Name = "Century Gothic";
            this.textBox341.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox341.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox341.StyleName = "Normal.TableBody";
            this.textBox341.Value = "= Fields.Column1";

            this.textBox343.Name = "textBox343";
            this.textBox343.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(3.0583336353302F)), Unit.Cm((double)(0.6826256513595581F)));
            this.textBox343.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox343.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox343.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox343.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox343.Style.Font.Name = "Century Gothic";
            this.textBox343.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox343.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox343.StyleName = "Normal.TableBody";
            this.textBox343.Value = "= Fields.Column3";

            this.textBox344.Name = "textBox344";
            this.textBox344.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(3.079498291015625F)), Unit.Cm((double)(0.6826256513595581F)));
            this.textBox344.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox344.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox344.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox344.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox344.Style.Font.Name = "Century Gothic";
            this.textBox344.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox344.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox344.StyleName = "Normal.TableBody";
            this.textBox344.Value = "= Fields.Column5";

            // Same layout as the contact panel: title, rule, description and a table bound to
            // LetterHandlingSummary, with the table at a different depth.
            this.panelLetterHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtLetterHandlingSummaryDescription,
            this.txtLetterHandlingSummaryTitle,
            this.shape36,
            this.tblLetterHandlingSummary});
            // Starts at 5.7087 in and is 4.4 cm (1.732 in) tall, so it ends near 7.441 in. Its x
            // of 0.0335 in differs from the contact panel's 0.0167 in.
            this.panelLetterHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch((double)(0.033457182347774506F)), Unit.Inch((double)(5.7086629867553711F)));
            this.panelLetterHandlingSummary.Name = "panelLetterHandlingSummary";
            // At 19.619 cm it is about 0.06 cm wider than the contact panel. The rule inside stays
            // at 19.558 cm.
            this.panelLetterHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.618898391723633F)), Unit.Cm((double)(4.399998188018799F)));

            this.txtLetterHandlingSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0.23812499642372131F)), Unit.Cm((double)(0.97895830869674683F)));
            this.txtLetterHandlingSummaryDescription.Name = "txtLetterHandlingSummaryDescription";
            this.txtLetterHandlingSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.050003051757812F)), Unit.Cm((double)(1.0160002708435059F)));
            this.txtLetterHandlingSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterHandlingSummaryDescription.Style.Font.Size = Unit.Point((double)(9));
            // A literal string with inline span markup and no binding, so it prints the same text
            // for every data item.
            this.txtLetterHandlingSummaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descrip" +
    "tion</span></span>";
            // 
            // txtLetterHandlingSummaryTitle
            // 
            this.txtLetterHandlingSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch((double)(0.09375F)), Unit.Inch((double)(0.0833333358168602F)));
            // Uses the same geometry as the contact panel's title. Both sit at 0.0833 in from the
            // panel top with a 0.2 in height.
            this.txtLetterHandlingSummaryTitle.Name = "txtLetterHandlingSummaryTitle";
            this.txtLetterHandlingSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Inch((double)(7.475039005279541F)), Unit.Inch((double)(0.20000021159648895F)));
            this.txtLetterHandlingSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterHandlingSummaryTitle.Style.Font.Size = Unit.Point((double)(14));
            this.txtLetterHandlingSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterHandlingSummaryTitle.Style.Font.Underline = false;
            this.txtLetterHandlingSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterHandlingSummaryTitle.Value = "Letter handling summary";
            // 
            // shape36
            // 
            this.shape36.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0F)), Unit.Cm((double)(0.7619996666908264F)));
            this.shape36.Name = "shape36";
            this.shape36.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape36.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.558000564575195F)), Unit.Inch((double)(0.07200463861227036F)));
            this.shape36.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape36.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblLetterHandlingSummary
            // 
            this.tblLetterHandlingSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterHandlingSummary"));
            // Seven widths sum to 4.8997 + 2.5848 + 2.2388 + 2.2861 + 2.2819 + 2.3067 + 2.3696 =
            // 18.9676 cm, which is the table width. From x 0.0791 cm, the right edge is 19.047 cm
            // inside the 19.619 cm panel.
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(4.899737358093262F))));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(2.5848021507263184F))));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(2.2387659549713135F))));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(2.28606915473938F))));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(2.2818803787231445F))));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(2.3067495822906494F))));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm((double)(2.3696203231811523F))));
            // A single template row 0.6826 cm high, repeated by the Detail group once per
            // LetterHandlingSummary record.
            this.tblLetterHandlingSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Unit.Cm((double)(0.6826255321502686F))));
            // Mapping by column index: 0 TotalSession, 1 TimeInInbox, 2 WithInStardard, 3
            // OutsideStandard, 4 HandlingTime, 5 ParkedTime, 6 TotalDuration. Moving a column
            // means changing the index here and the matching width and header group.
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 0, this.textBox353);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 4, this.textBox354);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 3, this.textBox355);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 2, this.textBox356);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 1, this.textBox357);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 6, this.textBox358);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 5, this.textBox359);
            // Seven header groups, one per body column, added below in the same left-to-right
            // order as the columns.
            tableGroup61.ReportItem = this.textBox360;
            tableGroup62.Name = "group3";
            tableGroup62.ReportItem = this.textBox361;
            tableGroup63.Name = "group2";
            tableGroup63.ReportItem = this.textBox362;
            tableGroup64.Name = "group";
            tableGroup64.ReportItem = this.textBox363;
            tableGroup65.ReportItem = this.textBox364;
            tableGroup66.Name = "group11";
            tableGroup66.ReportItem = this.textBox365;
            tableGroup67.Name = "group10";
            tableGroup67.ReportItem = this.textBox366;
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup61);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup62);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup63);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup64);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup65);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup66);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup67);
            // The LetterHandlingSummary binding replaces this at render time.
            this.tblLetterHandlingSummary.DataSource = null;
            // Seven body cells and seven header cells, fourteen in all, registered as children of
            // the table.
            this.tblLetterHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox353,
            this.textBox354,
            this.textBox355,
            this.textBox356,
            this.textBox357,
            this.textBox358,
            this.textBox359,
            this.textBox360,
            this.textBox361,
            this.textBox362,
            this.textBox363,
            this.textBox364,
            this.textBox365,
            this.textBox366});
            // Allows the table to split across a page break.
            this.tblLetterHandlingSummary.KeepTogether = false;
            // Sits at 2.4 cm, 0.4 cm below the description that ends at 1.995 cm. It ends at 2.4 +
            // 1.4446 = 3.845 cm, inside the 4.4 cm panel.
            this.tblLetterHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0.079111449420452118F)), Unit.Cm((double)(2.399998188018799F)));
            this.tblLetterHandlingSummary.Name = "tblLetterHandlingSummary";
            this.tblLetterHandlingSummary.NoDataMessage = "";
            this.tblLetterHandlingSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterHandlingSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterHandlingSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterHandlingSummary.NoDataStyle.Font.Size = Unit.Point((double)(11));
            this.tblLetterHandlingSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterHandlingSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup68.Name = "group1";
            tableGroup69.ChildGroups.Add(tableGroup68);
            // The null Grouping makes tableGroup69 the per-record detail group, the same
            // arrangement as in the contact table.
            tableGroup69.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup69.Name = "Detail";
            this.tblLetterHandlingSummary.RowGroups.Add(tableGroup69);
            // Height 1.4446 cm is the 0.762 cm header row plus the 0.6826 cm body row.
            this.tblLetterHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(18.96762466430664F)), Unit.Cm((double)(1.4446256160736084F)));
            this.tblLetterHandlingSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterHandlingSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterHandlingSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterHandlingSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.tblLetterHandlingSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterHandlingSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox353
            // 
            this.textBox353.Name = "textBox353";
            // The width of 4.8997 cm matches body column 0. The 0.1 in left padding that follows
            // applies to this first column only.
            this.textBox353.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(4.899737358093262F)), Unit.Cm((double)(0.682625412940979F)));
            this.textBox353.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox353.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox353.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox353.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox353.Style.Font.Name = "Century Gothic";
            this.textBox353.Style.Padding.Left = Unit.Inch((double)(0.10000000149011612F));
            this.textBox353.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox353.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox353.StyleName = "Normal.TableBody";
            this.textBox353.Value = "= Fields.TotalSession";

            this.textBox354.Name = "textBox354";
            this.textBox354.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(2.2818808555603027F)), Unit.Cm((double)(0.6826256513595581F)));
            this.textBox354.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox354.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox354.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox354.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox354.Style.Font.Name = "Century Gothic";
            this.textBox354.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox354.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox354.StyleName = "Normal.TableBody";
            // Placed in column 4 by SetCellContent(0, 4, textBox354).
            this.textBox354.Value = "= Fields.HandlingTime";

            this.textBox355.Name = "textBox355";
            this.textBox355.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(2.286069631576538F)), Unit.Cm((double)(0.6826255917549133F)));
            this.textBox355.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox355.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox355.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox355.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox355.Style.Font.Name = "Century Gothic";
            this.textBox355.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox355.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox355.StyleName = "Normal.TableBody";
            // Placed in column 3. OutsideStandard sits next to the within-standard value in column
            // 2.
            this.textBox355.Value = "= Fields.OutsideStandard";

            this.textBox356.Name = "textBox356";
            this.textBox356.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(2.2387661933898926F)), Unit.Cm((double)(0.6826256513595581F)));
            this.textBox356.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox356.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox356.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox356.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox356.Style.Font.Name = "Century Gothic";
            this.textBox356.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox356.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox356.StyleName = "Normal.TableBody";
            this.textBox356.Value = "= Fields.WithInStardard";

            this.textBox357.Name = "textBox357";
            this.textBox357.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(2.5848023891448975F)), Unit.Cm((double)(0.6826256513595581F)));
            this.textBox357.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox357.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox357.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox357.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox357.Style.Font.Name = "Century Gothic";
            this.textBox357.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox357.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox357.StyleName = "Normal.TableBody";
            // Placed in column 1, directly after TotalSession.
            this.textBox357.Value = "= Fields.TimeInInbox";

            this.textBox358.Name = "textBox358";
            this.textBox358.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(2.3696203231811523F)), Unit.Cm((double)(0.6826255917549133F)));
            this.textBox358.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox358.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox358.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox358.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox358.Style.Font.Name = "Century Gothic";
            this.textBox358.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox358.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox358.StyleName = "Normal.TableBody";
            // Placed in the last column, index 6, through SetCellContent(0, 6, textBox358).
            this.textBox358.Value = "= Fields.TotalDuration";

            this.textBox359.Name = "textBox359";
            this.textBox359.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(2.3067498207092285F)), Unit.Cm((double)(0.6826257109642029F)));
            this.textBox359.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox359.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox359.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox359.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Double;
            this.textBox359.Style.Font.Name = "Century Gothic";
            this.textBox359.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox359.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox359.StyleName = "Normal.TableBody";
            this.textBox359.Value = "= Fields.ParkedTime";

            // Holds the popular-tags title, rule, description and a graph whose DataSource is
            // bound to TopPopularTagItemList. That binding is the only graph setting made here.
            this.panelPopularTags.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularTagsDescription,
            this.txtPopularTagsTitle,
            this.shape38,
            this.grphPopularTags});
            // The top at 100.134 in is about 254.3 cm from the container's top, far below the
            // letter panels that end near 7.44 in.
            this.panelPopularTags.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch((double)(0.033457182347774506F)), Unit.Inch((double)(100.13404846191406F)));
            this.panelPopularTags.Name = "panelPopularTags";
            // At 21.9 cm tall this panel is much taller than the letter panels, which are 4.8 cm
            // and 4.4 cm.
            this.panelPopularTags.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.571083068847656F)), Unit.Cm((double)(21.899999618530273F)));
            this.txtPopularTagsDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0.23812499642372131F)), Unit.Cm((double)(0.97895830869674683F)));
            this.txtPopularTagsDescription.Name = "txtPopularTagsDescription";
            this.txtPopularTagsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.050003051757812F)), Unit.Cm((double)(1.0160002708435059F)));
            this.txtPopularTagsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularTagsDescription.Style.Font.Size = Unit.Point((double)(9));
            // Plain text with no span markup, unlike the letter descriptions.
            this.txtPopularTagsDescription.Value = "Popular Themepages description";
            // 
            // txtPopularTagsTitle
            // 
            this.txtPopularTagsTitle.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch((double)(0.09375F)), Unit.Inch((double)(0.0833333358168602F)));
            this.txtPopularTagsTitle.Name = "txtPopularTagsTitle";
            // Same size and offset as the other section titles, so all three share left edge,
            // height and width.
            this.txtPopularTagsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Inch((double)(7.475039005279541F)), Unit.Inch((double)(0.20000021159648895F)));
            this.txtPopularTagsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularTagsTitle.Style.Font.Size = Unit.Point((double)(14));
            this.txtPopularTagsTitle.Style.Font.Strikeout = false;
            this.txtPopularTagsTitle.Style.Font.Underline = false;
            this.txtPopularTagsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularTagsTitle.Value = "Popular Tags";
            // 
            // shape38
            // 
            this.shape38.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm((double)(0F)), Unit.Cm((double)(0.7619996666908264F)));
            this.shape38.Name = "shape38";
            this.shape38.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // Same rule geometry as shape35 and shape36: it starts at 0.762 cm and spans 19.558
            // cm.
            this.shape38.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm((double)(19.558000564575195F)), Unit.Inch((double)(0.07200463861227036F)));
            this.shape38.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // Uses the shared 176, 21, 19 accent, the same as the section titles.
            this.shape38.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularTags
            // 
            this.grphPopularTags.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularTagItemList"));
        }
    }
}

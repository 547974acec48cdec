/*
 * Sets the layout, sizes, data expressions and styling of report items held in fields of the
 * report class. It builds a five-column table whose rows show a location, a value, two totals and
 * their sum, and it styles a long run of chart axes, each paired with its own new scale. It then
 * sizes several table-cell text boxes, the page footer, and a one-cell list that shows a caption
 * above a large value. Every field it touches must already be instantiated before the method runs,
 * because each one is dereferenced without a check. The scales and table groups are locals, so
 * they stay reachable only through the items they are attached to here.
 */
using System.Collections.Generic;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Unit = Telerik.Reporting.Drawing.Unit;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Configures existing items only and creates none of the fields it uses. The table groups
        /// and scales made at the top exist nowhere else, so any change to a column, group or axis
        /// scale in this part of the layout belongs in this method. Statements run in order, but
        /// most of them set independent properties. The order that does matter is where groups are
        /// added to collections, because collection order decides column position.
        /// </summary>
        private void InitializeChartAxesAndPageFooter()
        {
            // Seven table groups for tblSocialMediaMetric: five become its column headers, in the
            // order they are added to ColumnGroups below, and tableGroup12 with its child
            // tableGroup4 form the row hierarchy. The numbers in the local names do not match
            // column positions, so read the Add calls to see which group sits where.
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            // Thirty-six scale objects, numerical for value axes and category for category axes.
            // Checked one by one against the Scale assignments below, each instance goes to
            // exactly one axis, so no scale is shared. Changing a setting on one of them, such as
            // SpacingSlotCount, therefore alters only the axis it is attached to. Any scale not
            // changed below keeps the library defaults.
            Telerik.Reporting.NumericalScale numericalScale59 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale71 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale60 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale69 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale56 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale56 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoricalScale72 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale46 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.NumericalScale numericalScale42 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale42 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale50 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale50 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoricalScale49 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale51 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.NumericalScale numericalScale52 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale52 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale48 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale48 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale45 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale45 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale44 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale43 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale61 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale62 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale62 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale35 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale63 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale36 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale57 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale31 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale53 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale23 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale54 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoricalScale24 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoricalScale33 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale41 = new Telerik.Reporting.NumericalScale();
            // The only column group of list3. Its cell holds panel3, which is sized to match that
            // single list column and row.
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            // Body column widths in centimetres: 3.1685 cm and 2.5624 cm, which is 1.2474 in and
            // 1.0088 in. Each Unit.Cm value keeps the full double precision of the stored
            // measurement, so small rounding steps in these literals do not change the layout.
            this.tblSocialMediaMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(3.168518543243408D)));
            this.tblSocialMediaMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(2.5623912811279297D)));
            // A single body row 0.6826 cm tall. Every body cell below sits in row 0, and each cell
            // text box is given the same 0.6826 cm height, so the text boxes fill the row exactly.
            this.tblSocialMediaMetric.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Unit.Cm(0.68262571096420288D)));
            // SetCellContent takes (row, column, item). The column index decides which header ends
            // up above each cell: 0 is textBox186 (Location) under textBox192, 1 is textBox189
            // (Value) under textBox193, 2 is textBox188 (Total1) under textBox194, 3 is textBox187
            // (Total2) under textBox195, and 4 is textBox191 (the sum) under textBox197. The calls
            // are out of column order, and only the index matters.
            this.tblSocialMediaMetric.Body.SetCellContent(0, 0, this.textBox186);
            this.tblSocialMediaMetric.Body.SetCellContent(0, 3, this.textBox187);
            this.tblSocialMediaMetric.Body.SetCellContent(0, 2, this.textBox188);
            this.tblSocialMediaMetric.Body.SetCellContent(0, 1, this.textBox189);
            this.tblSocialMediaMetric.Body.SetCellContent(0, 4, this.textBox191);
            // Each column group gets the text box that renders as its header cell. tableGroup14
            // and tableGroup13 get no Name here, while the other three get Names that differ from
            // their local variable names and are used as they stand.
            tableGroup14.ReportItem = this.textBox192;
            tableGroup3.Name = "group14";
            tableGroup3.ReportItem = this.textBox193;
            tableGroup2.Name = "group3";
            tableGroup2.ReportItem = this.textBox194;
            tableGroup1.Name = "group2";
            tableGroup1.ReportItem = this.textBox195;
            tableGroup13.ReportItem = this.textBox197;
            // The order of these Add calls sets the left-to-right order of the columns, and it
            // matches the column indexes used in SetCellContent. Swapping two Add calls would
            // place a header over another column's data cell without moving that cell.
            this.tblSocialMediaMetric.ColumnGroups.Add(tableGroup14);
            this.tblSocialMediaMetric.ColumnGroups.Add(tableGroup3);
            this.tblSocialMediaMetric.ColumnGroups.Add(tableGroup2);
            this.tblSocialMediaMetric.ColumnGroups.Add(tableGroup1);
            this.tblSocialMediaMetric.ColumnGroups.Add(tableGroup13);
            // The table is left with no data source in this method. Rows appear only once a source
            // is assigned to the table or reaches it through data binding. Until then, the table
            // falls back to its no-data rendering, which is styled just below.
            this.tblSocialMediaMetric.DataSource = null;
            // The table's Items collection gets all ten pieces assigned above: the five body
            // cells, textBox186 to textBox191, and the five header text boxes, textBox192 to
            // textBox197. Adding a column means adding its cell and its header both here and to
            // the column groups.
            this.tblSocialMediaMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox186,
            this.textBox187,
            this.textBox188,
            this.textBox189,
            this.textBox191,
            this.textBox192,
            this.textBox193,
            this.textBox194,
            this.textBox195,
            this.textBox197});
            // With KeepTogether off, the table may break across a page boundary instead of being
            // pushed whole onto the next page.
            this.tblSocialMediaMetric.KeepTogether = false;
            // Position relative to the containing section: 0.291 cm from the left, about 0.115 in,
            // and 2.286 cm from the top, which is 0.9 in.
            this.tblSocialMediaMetric.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.29104167222976685D), Unit.Cm(2.2860004901885986D));
            this.tblSocialMediaMetric.Name = "tblSocialMediaMetric";
            this.tblSocialMediaMetric.NoDataMessage = "";
            // Styles the area shown when the table has no rows: a solid border, Firebrick text,
            // Century Gothic at 11 pt, centred on both axes. It is the only place in this method
            // where the table uses a colour other than LightGray or Transparent.
            this.tblSocialMediaMetric.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblSocialMediaMetric.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblSocialMediaMetric.NoDataStyle.Font.Name = "Century Gothic";
            this.tblSocialMediaMetric.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblSocialMediaMetric.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblSocialMediaMetric.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Row structure: tableGroup12, named Detail, has a grouping with a null expression,
            // which makes it a detail group that yields one instance per data record. tableGroup4,
            // named group1, is nested as its child. So each record produces one body row, and its
            // five cells are evaluated against that record's fields.
            tableGroup4.Name = "group1";
            tableGroup12.ChildGroups.Add(tableGroup4);
            tableGroup12.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup12.Name = "Detail";
            this.tblSocialMediaMetric.RowGroups.Add(tableGroup12);
            // The table width is the sum of its five cell widths: 4.0810 + 3.1685 + 2.9357 +
            // 2.5927 + 2.5624 = 15.3403 cm. The height is 1.4446 cm, which leaves 1.4446 − 0.6826
            // = 0.7620 cm (0.3 in) beyond the single body row.
            this.tblSocialMediaMetric.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(15.340289115905762D), Unit.Cm(1.4446262121200562D));
            // Default sets all four sides and Bottom then overrides one side. The result is a
            // solid LightGray bottom line, while the other three sides are dotted but Transparent
            // and so draw nothing visible. Every cell text box below repeats this pattern, giving
            // a row separator only.
            this.tblSocialMediaMetric.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblSocialMediaMetric.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblSocialMediaMetric.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblSocialMediaMetric.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblSocialMediaMetric.Style.Font.Name = "Century Gothic";
            // StyleName links the table to a named style. The Style properties set just above
            // apply on top of it, so the font and borders here win over the named style for those
            // properties.
            this.tblSocialMediaMetric.StyleName = "Normal.TableNormal";
            // 
            // textBox186
            // 
            this.textBox186.Name = "textBox186";
            // Body cell for column 0. Like the other four cells, it gets the same separator border
            // pattern, Century Gothic, centred text and the Normal.TableBody named style. Only its
            // width and Value differ from the other cells.
            this.textBox186.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.0810298919677734D), Unit.Cm(0.6826257109642029D));
            this.textBox186.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox186.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox186.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox186.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox186.Style.Font.Name = "Century Gothic";
            this.textBox186.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox186.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox186.StyleName = "Normal.TableBody";
            // The leading = marks the text as an expression, not literal text. It is evaluated for
            // each detail record, so each row shows that record's Location field.
            this.textBox186.Value = "= Fields.Location";
            // 
            // textBox187
            // 
            this.textBox187.Name = "textBox187";
            this.textBox187.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.1685187816619873D), Unit.Cm(0.6826257109642029D));
            this.textBox187.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox187.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox187.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox187.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox187.Style.Font.Name = "Century Gothic";
            this.textBox187.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox187.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox187.StyleName = "Normal.TableBody";
            // Column 3 shows Total2. It is added before Total1 in the code, but its column index,
            // 3, places it to the right of Total1 in column 2.
            this.textBox187.Value = "= Fields.Total2";
            // 
            // textBox188
            // 
            this.textBox188.Name = "textBox188";
            this.textBox188.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.9356851577758789D), Unit.Cm(0.6826257109642029D));
            this.textBox188.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox188.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox188.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox188.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox188.Style.Font.Name = "Century Gothic";
            this.textBox188.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox188.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox188.StyleName = "Normal.TableBody";
            this.textBox188.Value = "= Fields.Total1";
            // 
            // textBox189
            // 
            this.textBox189.Name = "textBox189";
            this.textBox189.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.5926666259765625D), Unit.Cm(0.6826257109642029D));
            this.textBox189.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox189.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox189.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox189.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox189.Style.Font.Name = "Century Gothic";
            this.textBox189.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox189.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox189.StyleName = "Normal.TableBody";
            // Column 1 shows the record's Value field, so it renders between Location and Total1.
            this.textBox189.Value = "= Fields.Value";
            // 
            // textBox191
            // 
            this.textBox191.Name = "textBox191";
            this.textBox191.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.5623908042907715D), Unit.Cm(0.6826257109642029D));
            this.textBox191.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox191.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox191.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox191.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox191.Style.Font.Name = "Century Gothic";
            this.textBox191.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox191.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox191.StyleName = "Normal.TableBody";
            // The total column is computed per row from the same record. For example, Total1 = 12
            // and Total2 = 30 display 42. No format string is set here, so the result shows with
            // default formatting.
            this.textBox191.Value = "= (Fields.Total1 + Fields.Total2)";
            // 
            // graphAxis61
            // 
            this.graphAxis61.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis61.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis61.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.Visible = false;
            // The Name string is independent of the field name. Field graphAxis61 carries the Name
            // graphAxis59, which field graphAxis59 also carries below. Code that finds axes by
            // Name cannot tell these two apart.
            this.graphAxis61.Name = "graphAxis59";
            // This numerical scale, numericalScale59, is used by this axis alone and keeps the
            // scale defaults, so the value range follows the data.
            this.graphAxis61.Scale = numericalScale59;
            // 
            // graphAxis62
            // 
            this.graphAxis62.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis62.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // Caps the space this category axis may take at 2.5 in, about 6.35 cm. Long category
            // labels therefore cannot widen the axis beyond that, and the plot area keeps the
            // remaining room.
            this.graphAxis62.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis62.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis62.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis62.MinorGridLineStyle.Visible = false;
            // Field graphAxis62 carries the Name graphAxis60, the same Name that field graphAxis60
            // gets a few lines down.
            this.graphAxis62.Name = "graphAxis60";
            this.graphAxis62.Scale = categoricalScale71;
            // 
            // graphAxis59
            // 
            this.graphAxis59.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis59.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis59.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis59.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis59.MinorGridLineStyle.Visible = false;
            this.graphAxis59.Name = "graphAxis59";
            // A visible numerical axis configured like graphAxis61. It uses its own scale,
            // numericalScale60, and no MaxSize.
            this.graphAxis59.Scale = numericalScale60;
            // 
            // graphAxis60
            // 
            this.graphAxis60.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis60.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis60.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis60.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis60.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis60.MinorGridLineStyle.Visible = false;
            this.graphAxis60.Name = "graphAxis60";
            // Category axis with the same 2.5 in MaxSize cap as graphAxis62, attached to
            // categoricalScale69.
            this.graphAxis60.Scale = categoricalScale69;
            // 
            // graphAxis56
            // 
            this.graphAxis56.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis56.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis56.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis56.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis56.MinorGridLineStyle.Visible = false;
            // Hidden numerical axis named GraphAxis2. The same Name is used by graphAxis42, 44,
            // 46, 48, 50, 52 and 63, and each is paired with a hidden category axis named
            // GraphAxis1.
            this.graphAxis56.Name = "GraphAxis2";
            this.graphAxis56.Scale = numericalScale56;
            // Style.Visible false hides the axis itself, meaning its line and labels. Its major
            // grid-line style is not switched off here, unlike graphAxis17 and the axes configured
            // after it.
            this.graphAxis56.Style.Visible = false;
            // 
            // graphAxis55
            // 
            this.graphAxis55.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis55.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis55.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis55.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis55.MinorGridLineStyle.Visible = false;
            this.graphAxis55.Name = "GraphAxis1";
            // With SpacingSlotCount 0, adjacent categories are drawn with no spacing slots between
            // them, so their data shapes touch. The property is set on the scale object, which is
            // then attached to the axis on the next line.
            categoricalScale56.SpacingSlotCount = 0D;
            this.graphAxis55.Scale = categoricalScale56;
            this.graphAxis55.Style.Visible = false;
            // 
            // graphAxis20
            // 
            this.graphAxis20.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis20.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis20.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis20.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis20.MinorGridLineStyle.Visible = false;
            this.graphAxis20.Name = "graphAxis20";
            // A visible category axis left at its scale defaults. It has no title and no MaxSize,
            // unlike graphAxis60 and graphAxis62.
            this.graphAxis20.Scale = categoricalScale72;
            // 
            // graphAxis19
            // 
            this.graphAxis19.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis19.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis19.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis19.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis19.MinorGridLineStyle.Visible = false;
            this.graphAxis19.Name = "graphAxis19";
            this.graphAxis19.Scale = numericalScale46;
            // Titled axis. Its title font is set through TitleStyle, at Century Gothic 9 pt, while
            // the tick labels keep the default font.
            this.graphAxis19.Title = "Minutes";
            this.graphAxis19.TitleStyle.Font.Name = "Century Gothic";
            this.graphAxis19.TitleStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // 
            // graphAxis42
            // 
            this.graphAxis42.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis42.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis42.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis42.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis42.MinorGridLineStyle.Visible = false;
            // Another hidden value axis in the GraphAxis2 and GraphAxis1 pairing, attached to its
            // own scale, numericalScale42.
            this.graphAxis42.Name = "GraphAxis2";
            this.graphAxis42.Scale = numericalScale42;
            this.graphAxis42.Style.Visible = false;
            // 
            // graphAxis41
            // 
            this.graphAxis41.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis41.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis41.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis41.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis41.MinorGridLineStyle.Visible = false;
            this.graphAxis41.Name = "GraphAxis1";
            // Zero spacing slots for the hidden category axis paired with graphAxis42. The same
            // step repeats for the pairs that follow.
            categoricalScale42.SpacingSlotCount = 0D;
            this.graphAxis41.Scale = categoricalScale42;
            this.graphAxis41.Style.Visible = false;
            // 
            // graphAxis50
            // 
            this.graphAxis50.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis50.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis50.MinorGridLineStyle.Visible = false;
            this.graphAxis50.Name = "GraphAxis2";
            this.graphAxis50.Scale = numericalScale50;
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
            categoricalScale50.SpacingSlotCount = 0D;
            this.graphAxis49.Scale = categoricalScale50;
            this.graphAxis49.Style.Visible = false;
            // 
            // graphAxis21
            // 
            this.graphAxis21.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis21.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis21.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis21.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis21.MinorGridLineStyle.Visible = false;
            // Field graphAxis21 carries the Name graphAxis20, the same as field graphAxis20 above.
            this.graphAxis21.Name = "graphAxis20";
            this.graphAxis21.Scale = categoricalScale49;
            // 
            // graphAxis22
            // 
            this.graphAxis22.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis22.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis22.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis22.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis22.MinorGridLineStyle.Visible = false;
            this.graphAxis22.Name = "graphAxis19";
            this.graphAxis22.Scale = numericalScale51;
            // Unlike graphAxis19, the 9 pt Century Gothic font is set on Style, which formats the
            // axis labels. The title set on the next line keeps the default title font.
            this.graphAxis22.Style.Font.Name = "Century Gothic";
            this.graphAxis22.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // This title differs in spelling from graphAxis19's title. Change each one separately,
            // because nothing links them.
            this.graphAxis22.Title = "Minuten";
            // 
            // graphAxis52
            // 
            this.graphAxis52.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis52.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis52.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis52.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis52.MinorGridLineStyle.Visible = false;
            this.graphAxis52.Name = "GraphAxis2";
            this.graphAxis52.Scale = numericalScale52;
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
            categoricalScale52.SpacingSlotCount = 0D;
            this.graphAxis51.Scale = categoricalScale52;
            this.graphAxis51.Style.Visible = false;
            // 
            // graphAxis48
            // 
            this.graphAxis48.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis48.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis48.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis48.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis48.MinorGridLineStyle.Visible = false;
            this.graphAxis48.Name = "GraphAxis2";
            this.graphAxis48.Scale = numericalScale48;
            this.graphAxis48.Style.Visible = false;
            // 
            // graphAxis47
            // 
            this.graphAxis47.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis47.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis47.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis47.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis47.MinorGridLineStyle.Visible = false;
            this.graphAxis47.Name = "GraphAxis1";
            categoricalScale48.SpacingSlotCount = 0D;
            this.graphAxis47.Scale = categoricalScale48;
            this.graphAxis47.Style.Visible = false;
            // 
            // graphAxis46
            // 
            this.graphAxis46.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis46.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis46.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis46.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis46.MinorGridLineStyle.Visible = false;
            this.graphAxis46.Name = "GraphAxis2";
            // Field graphAxis46 uses numericalScale45, not a scale numbered 46. Follow the
            // assignment itself rather than the numbers in the names when tracing which scale
            // belongs to which axis.
            this.graphAxis46.Scale = numericalScale45;
            this.graphAxis46.Style.Visible = false;
            // 
            // graphAxis45
            // 
            this.graphAxis45.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis45.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis45.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis45.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis45.MinorGridLineStyle.Visible = false;
            this.graphAxis45.Name = "GraphAxis1";
            categoricalScale45.SpacingSlotCount = 0D;
            this.graphAxis45.Scale = categoricalScale45;
            this.graphAxis45.Style.Visible = false;
            // 
            // graphAxis44
            // 
            this.graphAxis44.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis44.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis44.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis44.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis44.MinorGridLineStyle.Visible = false;
            this.graphAxis44.Name = "GraphAxis2";
            this.graphAxis44.Scale = numericalScale44;
            this.graphAxis44.Style.Visible = false;
            // 
            // graphAxis43
            // 
            this.graphAxis43.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis43.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis43.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis43.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis43.MinorGridLineStyle.Visible = false;
            this.graphAxis43.Name = "GraphAxis1";
            categoricalScale43.SpacingSlotCount = 0D;
            this.graphAxis43.Scale = categoricalScale43;
            this.graphAxis43.Style.Visible = false;
            // 
            // graphAxis63
            // 
            this.graphAxis63.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis63.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis63.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis63.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis63.MinorGridLineStyle.Visible = false;
            this.graphAxis63.Name = "GraphAxis2";
            this.graphAxis63.Scale = numericalScale61;
            this.graphAxis63.Style.Visible = false;
            // 
            // graphAxis64
            // 
            this.graphAxis64.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis64.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis64.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis64.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis64.MinorGridLineStyle.Visible = false;
            this.graphAxis64.Name = "GraphAxis1";
            categoricalScale62.SpacingSlotCount = 0D;
            this.graphAxis64.Scale = categoricalScale62;
            this.graphAxis64.Style.Visible = false;
            // 
            // graphAxis17
            // 
            this.graphAxis17.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis17.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // From here to graphAxis16, the major grid lines are hidden too. Together with the
            // hidden Style and hidden minor lines, these axes draw nothing, yet they still carry
            // the scale that maps data to positions.
            this.graphAxis17.MajorGridLineStyle.Visible = false;
            this.graphAxis17.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis17.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis17.MinorGridLineStyle.Visible = false;
            this.graphAxis17.Name = "graphAxis17";
            this.graphAxis17.Scale = numericalScale62;
            this.graphAxis17.Style.Visible = false;
            // 
            // graphAxis18
            // 
            this.graphAxis18.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis18.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis18.MajorGridLineStyle.Visible = false;
            this.graphAxis18.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis18.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis18.MinorGridLineStyle.Visible = false;
            this.graphAxis18.Name = "graphAxis18";
            // OnTicks puts each category's data point on a tick mark rather than between ticks, so
            // the first and last points sit on the plot edges. With zero spacing slots as well, a
            // series spans the full width.
            categoricalScale35.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoricalScale35.SpacingSlotCount = 0D;
            this.graphAxis18.Scale = categoricalScale35;
            this.graphAxis18.Style.Visible = false;
            // 
            // graphAxis23
            // 
            this.graphAxis23.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis23.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis23.MajorGridLineStyle.Visible = false;
            this.graphAxis23.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis23.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis23.MinorGridLineStyle.Visible = false;
            // Field graphAxis23 carries the Name graphAxis17, the same as field graphAxis17.
            // Likewise, graphAxis24, graphAxis15 and graphAxis16 reuse the Names graphAxis18,
            // graphAxis13 and graphAxis14.
            this.graphAxis23.Name = "graphAxis17";
            this.graphAxis23.Scale = numericalScale63;
            this.graphAxis23.Style.Visible = false;
            // 
            // graphAxis24
            // 
            this.graphAxis24.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis24.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis24.MajorGridLineStyle.Visible = false;
            this.graphAxis24.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis24.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis24.MinorGridLineStyle.Visible = false;
            this.graphAxis24.Name = "graphAxis18";
            // Same scale set-up as categoricalScale35: ticks-aligned points and no category
            // spacing, on the category axis paired with graphAxis23.
            categoricalScale36.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoricalScale36.SpacingSlotCount = 0D;
            this.graphAxis24.Scale = categoricalScale36;
            this.graphAxis24.Style.Visible = false;
            // 
            // graphAxis27
            // 
            this.graphAxis27.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis27.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis27.MajorGridLineStyle.Visible = false;
            this.graphAxis27.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis27.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis27.MinorGridLineStyle.Visible = false;
            this.graphAxis27.Name = "graphAxis27";
            this.graphAxis27.Scale = numericalScale57;
            this.graphAxis27.Style.Visible = false;
            // 
            // graphAxis28
            // 
            this.graphAxis28.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis28.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis28.MajorGridLineStyle.Visible = false;
            this.graphAxis28.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis28.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis28.MinorGridLineStyle.Visible = false;
            this.graphAxis28.Name = "graphAxis28";
            // The third hidden ticks-aligned category axis, paired with the hidden value axis
            // graphAxis27.
            categoricalScale31.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoricalScale31.SpacingSlotCount = 0D;
            this.graphAxis28.Scale = categoricalScale31;
            this.graphAxis28.Style.Visible = false;
            // 
            // graphAxis13
            // 
            this.graphAxis13.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis13.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis13.MajorGridLineStyle.Visible = false;
            this.graphAxis13.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis13.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis13.MinorGridLineStyle.Visible = false;
            this.graphAxis13.Name = "graphAxis13";
            this.graphAxis13.Scale = numericalScale53;
            this.graphAxis13.Style.Visible = false;
            // 
            // graphAxis14
            // 
            this.graphAxis14.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis14.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis14.MajorGridLineStyle.Visible = false;
            this.graphAxis14.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis14.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis14.MinorGridLineStyle.Visible = false;
            this.graphAxis14.Name = "graphAxis14";
            // Ticks-aligned, zero-spacing category scale for the graphAxis13 and graphAxis14 pair.
            // graphAxis15 and graphAxis16 repeat this set-up with their own scales.
            categoricalScale23.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoricalScale23.SpacingSlotCount = 0D;
            this.graphAxis14.Scale = categoricalScale23;
            this.graphAxis14.Style.Visible = false;
            // 
            // graphAxis15
            // 
            this.graphAxis15.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis15.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis15.MajorGridLineStyle.Visible = false;
            this.graphAxis15.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis15.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis15.MinorGridLineStyle.Visible = false;
            this.graphAxis15.Name = "graphAxis13";
            this.graphAxis15.Scale = numericalScale54;
            this.graphAxis15.Style.Visible = false;
            // 
            // graphAxis16
            // 
            this.graphAxis16.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis16.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis16.MajorGridLineStyle.Visible = false;
            this.graphAxis16.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis16.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis16.MinorGridLineStyle.Visible = false;
            this.graphAxis16.Name = "graphAxis14";
            categoricalScale24.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoricalScale24.SpacingSlotCount = 0D;
            this.graphAxis16.Scale = categoricalScale24;
            this.graphAxis16.Style.Visible = false;
            // 
            // textBox31
            // 
            this.textBox31.Name = "textBox31";
            // Cell text boxes for a three-column row: Value, Value1 and their sum. Widths are
            // 3.7625 + 3.3045 + 2.6061 = 9.6731 cm, and the height matches the 0.6826 cm rows
            // elsewhere in this method.
            this.textBox31.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.762524366378784D), Unit.Cm(0.6826256513595581D));
            this.textBox31.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox31.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox31.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox31.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox31.Style.Font.Name = "Century Gothic";
            this.textBox31.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox31.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox31.StyleName = "Normal.TableBody";
            this.textBox31.Value = "= Fields.Value";
            // 
            // textBox32
            // 
            this.textBox32.Name = "textBox32";
            // Shows Value1 with the same separator styling as textBox31. At 3.3045 cm wide, it is
            // narrower than the Value cell.
            this.textBox32.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.3044931888580322D), Unit.Cm(0.6826256513595581D));
            this.textBox32.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox32.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox32.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox32.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox32.Style.Font.Name = "Century Gothic";
            this.textBox32.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox32.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox32.StyleName = "Normal.TableBody";
            this.textBox32.Value = "= Fields.Value1";
            // 
            // textBox33
            // 
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.606149196624756D), Unit.Cm(0.6826256513595581D));
            this.textBox33.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox33.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox33.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            // Unlike its neighbours, this box does not set BorderStyle.Default. Because the
            // default border colour is Transparent, only the solid LightGray bottom line is
            // visible either way.
            this.textBox33.Style.Font.Name = "Century Gothic";
            this.textBox33.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox33.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox33.StyleName = "Normal.TableBody";
            // The sum is worked out per record at render time. For example, Value = 7 and Value1 =
            // 5 display 12.
            this.textBox33.Value = "= (Fields.Value + Fields.Value1)";
            // 
            // textBox27
            // 
            this.textBox27.Name = "textBox27";
            // Cell text boxes for a Topic, Total and Percentage row. Widths are 12.7088 + 2.8663 +
            // 3.4325 = 19.0076 cm.
            this.textBox27.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(12.708845138549805D), Unit.Cm(0.6826252937316895D));
            this.textBox27.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox27.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox27.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox27.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox27.Style.Font.Name = "Century Gothic";
            this.textBox27.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox27.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox27.StyleName = "Normal.TableBody";
            this.textBox27.Value = "= Fields.Topic";
            // 
            // textBox36
            // 
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.866346836090088D), Unit.Cm(0.6826252937316895D));
            this.textBox36.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox36.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox36.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox36.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox36.Style.Font.Name = "Century Gothic";
            this.textBox36.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox36.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox36.StyleName = "Normal.TableBody";
            // Total is shown as the field value. No expression here combines it with the other
            // columns.
            this.textBox36.Value = "= Fields.Total";
            // 
            // textBox37
            // 
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.4324777126312256D), Unit.Cm(0.6826252937316895D));
            this.textBox37.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox37.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox37.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox37.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox37.Style.Font.Name = "Century Gothic";
            this.textBox37.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox37.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox37.StyleName = "Normal.TableBody";
            // Percentage is shown as the raw field value. No format string is applied in this
            // method, so any percent sign or rounding has to come from the data or from elsewhere.
            this.textBox37.Value = "= Fields.Percentage";
            // 
            // textBox28
            // 
            this.textBox28.Name = "textBox28";
            // textBox28, textBox29 and textBox30 repeat textBox31, textBox32 and textBox33 exactly
            // in size, style and expression. textBox30 also omits the Default border style, as
            // textBox33 does.
            this.textBox28.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.762524366378784D), Unit.Cm(0.6826256513595581D));
            this.textBox28.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox28.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox28.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox28.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox28.Style.Font.Name = "Century Gothic";
            this.textBox28.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox28.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox28.StyleName = "Normal.TableBody";
            this.textBox28.Value = "= Fields.Value";
            // 
            // textBox29
            // 
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.3044931888580322D), Unit.Cm(0.6826256513595581D));
            this.textBox29.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox29.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox29.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox29.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox29.Style.Font.Name = "Century Gothic";
            this.textBox29.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox29.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox29.StyleName = "Normal.TableBody";
            this.textBox29.Value = "= Fields.Value1";
            // 
            // textBox30
            // 
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.606149196624756D), Unit.Cm(0.6826256513595581D));
            this.textBox30.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox30.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox30.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox30.Style.Font.Name = "Century Gothic";
            this.textBox30.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox30.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox30.StyleName = "Normal.TableBody";
            this.textBox30.Value = "= (Fields.Value + Fields.Value1)";
            // 
            // textBox34
            // 
            this.textBox34.Name = "textBox34";
            // textBox34 and textBox35 repeat textBox27 and textBox36 in width, styling and
            // expression. There is no Percentage counterpart for this pair.
            this.textBox34.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(12.708845138549805D), Unit.Cm(0.6826252937316895D));
            this.textBox34.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox34.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox34.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox34.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox34.Style.Font.Name = "Century Gothic";
            this.textBox34.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox34.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox34.StyleName = "Normal.TableBody";
            this.textBox34.Value = "= Fields.Topic";
            // 
            // textBox35
            // 
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.866346836090088D), Unit.Cm(0.6826252937316895D));
            this.textBox35.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox35.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox35.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox35.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox35.Style.Font.Name = "Century Gothic";
            this.textBox35.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox35.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox35.StyleName = "Normal.TableBody";
            this.textBox35.Value = "= Fields.Total";
            // 
            // graphAxis2
            // 
            this.graphAxis2.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis2.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis2.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis2.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis2.MinorGridLineStyle.Visible = false;
            this.graphAxis2.Name = "graphAxis2";
            // Visible category axis using categoricalScale33 with default spacing. It is paired in
            // naming with graphAxis1, the numerical axis set next.
            this.graphAxis2.Scale = categoricalScale33;
            // 
            // graphAxis1
            // 
            this.graphAxis1.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis1.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis1.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis1.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis1.MinorGridLineStyle.Visible = false;
            this.graphAxis1.Name = "graphAxis1";
            // Visible numerical axis on numericalScale41. The scale is left at its defaults, so
            // the range follows the bound data.
            this.graphAxis1.Scale = numericalScale41;
            // 
            // footer
            // 
            this.footer.Height = Telerik.Reporting.Drawing.Unit.Inch(0.052083332091569901D);
            this.footer.Name = "footer";
            // 
            // list3
            // 
            this.list3.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(4.826000213623047D)));
            this.list3.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Unit.Cm(3.809999942779541D)));
            // A list repeats its single cell for each data item. So panel3, with both of its text
            // boxes, renders once per record, and textBox13's expression reads that record.
            this.list3.Body.SetCellContent(0, 0, this.panel3);
            tableGroup5.Name = "ColumnGroup";
            this.list3.ColumnGroups.Add(tableGroup5);
            this.list3.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel3});
            // Placed 5.588 cm (2.2 in) from the left and 39.904 cm from the top of its container.
            this.list3.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(5.588000297546387D), Unit.Cm(39.904457092285156D));
            // Field list3 carries the Name list2. Look it up by that string, not by the field
            // name.
            this.list3.Name = "list2";
            // 
            // panel3
            // 
            this.panel3.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox12,
                        this.textBox13});
            // panel3 holds textBox12 and textBox13 as its own items, so their Locations below are
            // measured from the panel's top-left corner, not from the list.
            this.panel3.Name = "panel3";
            // The panel size equals the list's column width and row height, 4.826 × 3.81 cm.
            // Enlarging the panel without enlarging the list body column and row would leave them
            // out of step.
            this.panel3.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.826000213623047D), Unit.Cm(3.809999942779541D));
            // 
            // textBox12
            // 
            this.textBox12.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.1880008727312088D), Unit.Cm(0.2540009617805481D));
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.383998870849609D), Unit.Cm(0.50799703598022461D));
            this.textBox12.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // With TextWrap off, the caption stays on one line. Longer text is not broken onto a
            // second line inside the 0.508 cm height.
            this.textBox12.TextWrap = false;
            // This value has no leading =, so it is literal caption text and the same for every
            // list item.
            this.textBox12.Value = "Aantal afgehandeld";
            // 
            // textBox13
            // 
            this.textBox13.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.21166665852069855D), Unit.Cm(1.0159974098205566D));
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.383998870849609D), Unit.Cm(2.5399999618530273D));
            this.textBox13.Style.Font.Bold = true;
            this.textBox13.Style.Font.Name = "Segoe UI";
            // The 34 pt bold Segoe UI type is about 1.2 cm tall. It fits within the box's 2.54 cm
            // height, which is why the box is much taller than the caption.
            this.textBox13.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(34D);
            this.textBox13.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // Evaluated per list item, so each repeated panel shows its own record's Value under
            // the same caption.
            this.textBox13.Value = "=Fields.Value";
            // 
            // textBox10
            // 
            this.textBox10.Name = "textBox10";
            // textBox10, textBox11, textBox15 and textBox16 get only a Name and the same size,
            // 4.644 × 2.6695 cm. They get no Value, style or location in this method.
            this.textBox10.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.644319534301758D), Unit.Cm(2.669546365737915D));
            // 
            // textBox11
            // 
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.644319534301758D), Unit.Cm(2.669546365737915D));
            // 
            // textBox15
            // 
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.644319534301758D), Unit.Cm(2.669546365737915D));
            // 
            // textBox16
            // 
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(4.644319534301758D), Unit.Cm(2.669546365737915D));
            // 
            // graphAxis3
            // 
            this.graphAxis3.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis3.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis3.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis3.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis3.MinorGridLineStyle.Visible = false;
            // graphAxis3 gets grid-line settings and a Name, but no Scale is attached to it in
            // this method.
            this.graphAxis3.Name = "graphAxis3";
        }
    }
}

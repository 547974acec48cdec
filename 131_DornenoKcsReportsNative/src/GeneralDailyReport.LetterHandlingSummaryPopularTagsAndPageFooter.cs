/*
 * Lays out one slice of the daily report: the letter handling summary table, the popular tags
 * panel with its bar graph, and a set of table cells, graph axes, a sample data source, a list and
 * the page footer. It only configures report items held in fields, so each of those fields must
 * already hold an instance when this method runs, or the first access throws a
 * NullReferenceException. The TableGroup, GraphGroup, scale and palette objects are made as locals
 * at the top and are reachable later only through the table, graph or axis they are attached to.
 * At render time, the bar graph draws its bars from the list it binds to, with one bar per tag
 * title.
 */
#pragma warning disable 1591

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for C:\inetpub\wwwroot\Dorneno.Kcs.Reports.Native\GeneralDailyReport.
    /// </summary>
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Sets properties and builds parent-child links. It does no data access itself, because
        /// the table and graph get their rows from data sources or bindings when the report is
        /// processed.
        /// </summary>
        private void InitializeLetterHandlingSummaryPopularTagsAndPageFooter()
        {
            // These group objects are created up front so that later steps can wire one group into
            // another, such as a detail group into its child, before each group is added to its
            // table or graph.
            Telerik.Reporting.TableGroup tableGroup44 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup45 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup46 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup47 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup48 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup50 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup51 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup52 = new Telerik.Reporting.TableGroup();
            // The graph groups, scales and palette live only in local variables. After this method
            // returns, they can be reached only through the graph or axis they are assigned to.
            Telerik.Reporting.GraphGroup graphGroup29 = new Telerik.Reporting.GraphGroup();
            // Colours are added to this palette once the popular tags graph is configured.
            Telerik.Reporting.Drawing.ColorPalette colorPalette8 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle33 = new Telerik.Reporting.GraphTitle();
            // Each numerical and category scale declared here is assigned to exactly one axis
            // further down. A scale left unassigned would have no effect.
            Telerik.Reporting.NumericalScale numericalScale59 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale59 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup30 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.NumericalScale numericalScale60 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale60 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale61 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale61 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale62 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale62 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale63 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale63 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale64 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale64 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale65 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale65 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoryScale67 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale67 = new Telerik.Reporting.NumericalScale();
            // This column group is used only by the list near the end of the method.
            Telerik.Reporting.TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.NumericalScale numericalScale68 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale68 = new Telerik.Reporting.CategoryScale();
            // Each column group stands for one column of the summary table, and its ReportItem is
            // that column's header cell. There are seven groups using textBox360 to textBox366,
            // which pair with the seven body cells textBox353 to textBox359.
            tableGroup44.ReportItem = this.textBox360;
            // A group's Name is only a label. Groups without one, such as tableGroup44 and
            // tableGroup48, still make columns.
            tableGroup45.Name = "group3";
            tableGroup45.ReportItem = this.textBox361;
            tableGroup46.Name = "group2";
            tableGroup46.ReportItem = this.textBox362;
            tableGroup47.Name = "group";
            tableGroup47.ReportItem = this.textBox363;
            tableGroup48.ReportItem = this.textBox364;
            tableGroup49.Name = "group11";
            tableGroup49.ReportItem = this.textBox365;
            tableGroup50.Name = "group10";
            tableGroup50.ReportItem = this.textBox366;
            // Columns appear in the order the groups are added. Reordering these Add calls
            // reorders the table's columns, so the body cells would have to follow.
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup44);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup45);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup46);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup47);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup48);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup49);
            this.tblLetterHandlingSummary.ColumnGroups.Add(tableGroup50);
            // A null DataSource leaves the table with no static data here. Its rows have to come
            // from whatever data is supplied when the report runs.
            this.tblLetterHandlingSummary.DataSource = null;
            // All fourteen cells, seven body cells and seven headers, must be in the table's Items
            // for the table to own and render them. A cell named by a group but missing from this
            // list would not belong to the table.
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
            // With KeepTogether off, the table may split across a page break instead of moving
            // whole to the next page.
            this.tblLetterHandlingSummary.KeepTogether = false;
            // The table sits 0.079 cm from the left and 2.4 cm from the top of its container. With
            // its 18.969 cm width, its right edge lands at about 19.048 cm.
            this.tblLetterHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.079000003635883331D), Telerik.Reporting.Drawing.Unit.Cm(2.4000000953674316D));
            this.tblLetterHandlingSummary.Name = "tblLetterHandlingSummary";
            this.tblLetterHandlingSummary.NoDataMessage = "";
            // When the table gets no rows, it shows its no-data area instead, drawn with this
            // dotted border, coloured text, 11 pt font and centred alignment.
            this.tblLetterHandlingSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterHandlingSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterHandlingSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterHandlingSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterHandlingSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterHandlingSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The Detail group's child holds no grouping of its own and serves as the static leaf
            // under the detail rows.
            tableGroup52.Name = "group1";
            tableGroup51.ChildGroups.Add(tableGroup52);
            // A Grouping with a null expression makes a detail group, which produces one table row
            // per data record instead of merging records. For example, five records give five body
            // rows.
            tableGroup51.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup51.Name = "Detail";
            // Only one row group is added, so the table has one repeating detail row under the
            // header row.
            this.tblLetterHandlingSummary.RowGroups.Add(tableGroup51);
            // The width equals the sum of the seven body cell widths: 4.9 + 2.282 + 2.286 + 2.239
            // + 2.585 + 2.37 + 2.307 = 18.969 cm. Changing a cell width without updating this size
            // makes the two disagree. The body cells are 0.683 cm high, which leaves 0.762 cm of
            // the 1.445 cm height for the header row.
            this.tblLetterHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.968999862670898D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            // Only the bottom border is visible, drawn dotted in light grey. The other sides use a
            // solid style with a transparent colour, so they take no visible space. The body cells
            // repeat this pattern, so every row ends in a dotted rule.
            this.tblLetterHandlingSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterHandlingSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterHandlingSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblLetterHandlingSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterHandlingSummary.Style.Font.Name = "Century Gothic";
            // StyleName links the table to a named style. Properties set directly on the table
            // above still take precedence.
            this.tblLetterHandlingSummary.StyleName = "Normal.TableNormal";
            // 
            // textBox353
            // 
            this.textBox353.Name = "textBox353";
            // The first column is 4.9 cm wide, wider than the other body cells, which are all
            // between about 2.2 and 2.6 cm. All seven share the 0.683 cm row height, because cells
            // in one row must have the same height.
            this.textBox353.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.9000000953674316D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox353.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox353.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox353.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox353.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox353.Style.Font.Name = "Century Gothic";
            // Only this first cell gets a 0.1 inch left padding, so it is the one column whose
            // centred text shifts slightly right.
            this.textBox353.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox353.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox353.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox353.StyleName = "Normal.TableBody";
            // A value that starts with "=" is an expression evaluated for each record, here the
            // record's TotalSession field. Text without "=" is printed literally, as with the
            // panel title further down.
            this.textBox353.Value = "= Fields.TotalSession";
            // 
            // textBox354
            // 
            this.textBox354.Name = "textBox354";
            this.textBox354.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2820000648498535D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox354.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox354.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox354.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox354.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox354.Style.Font.Name = "Century Gothic";
            this.textBox354.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox354.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox354.StyleName = "Normal.TableBody";
            // The Fields names in these expressions must match the properties of the records the
            // table receives. A name that matches no property fails at render time rather than at
            // compile time.
            this.textBox354.Value = "= Fields.HandlingTime";
            // 
            // textBox355
            // 
            this.textBox355.Name = "textBox355";
            this.textBox355.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2860000133514404D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox355.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox355.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox355.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox355.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox355.Style.Font.Name = "Century Gothic";
            this.textBox355.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox355.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox355.StyleName = "Normal.TableBody";
            // The seven body expressions, from TotalSession through ParkedTime, follow the same
            // left-to-right order as the column groups added above.
            this.textBox355.Value = "= Fields.OutsideStandard";
            // 
            // textBox356
            // 
            this.textBox356.Name = "textBox356";
            this.textBox356.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2390000820159912D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox356.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox356.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox356.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox356.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox356.Style.Font.Name = "Century Gothic";
            this.textBox356.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox356.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox356.StyleName = "Normal.TableBody";
            // The field name in this expression is spelled as the record property is spelled.
            // Changing it here without changing the property breaks the binding.
            this.textBox356.Value = "= Fields.WithInStardard";
            // 
            // textBox357
            // 
            this.textBox357.Name = "textBox357";
            this.textBox357.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5850000381469727D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox357.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox357.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox357.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox357.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox357.Style.Font.Name = "Century Gothic";
            this.textBox357.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox357.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox357.StyleName = "Normal.TableBody";
            // Like its siblings, this cell repeats the shared body styling: Century Gothic,
            // centred on both axes, and a dotted light grey bottom border.
            this.textBox357.Value = "= Fields.TimeInInbox";
            // 
            // textBox358
            // 
            this.textBox358.Name = "textBox358";
            this.textBox358.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.369999885559082D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox358.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox358.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox358.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox358.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox358.Style.Font.Name = "Century Gothic";
            this.textBox358.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox358.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox358.StyleName = "Normal.TableBody";
            // The size and style block for each body cell is copied, not shared. A style change
            // has to be repeated on every cell or moved into the Normal.TableBody style.
            this.textBox358.Value = "= Fields.TotalDuration";
            // 
            // textBox359
            // 
            this.textBox359.Name = "textBox359";
            this.textBox359.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.306999921798706D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox359.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox359.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox359.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox359.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox359.Style.Font.Name = "Century Gothic";
            this.textBox359.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox359.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox359.StyleName = "Normal.TableBody";
            // This is the last summary table body cell. The seven body cell widths sum to the
            // table width set above.
            this.textBox359.Value = "= Fields.ParkedTime";
            // 
            // panelPopularTags
            // 
            this.panelPopularTags.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularTagsDescription,
            this.txtPopularTagsTitle,
            this.shape34,
            this.grphPopularTags});
            // The panel's location is in inches but its size is in centimetres. Each Unit carries
            // its own unit of measure, so mixing them is fine. Its top edge is 95.457 in, or about
            // 242.46 cm, down from its container's origin.
            this.panelPopularTags.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.035999998450279236D), Telerik.Reporting.Drawing.Unit.Inch(95.45700073242188D));
            this.panelPopularTags.Name = "panelPopularTags";
            // The panel is 19.571 cm wide, wide enough for the 19.558 cm graph and divider line it
            // holds. Its 21.9 cm height leaves about 1.365 cm below the graph, which ends at 1.995
            // + 18.54 = 20.535 cm.
            this.panelPopularTags.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507813D), Telerik.Reporting.Drawing.Unit.Cm(21.899999618530273D));
            // 
            // txtPopularTagsDescription
            // 
            this.txtPopularTagsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtPopularTagsDescription.Name = "txtPopularTagsDescription";
            // The description starts at 0.979 cm, just below the divider line, which ends near
            // 0.945 cm. Its height of 1.016 cm makes it end at exactly 1.995 cm, where the graph
            // begins.
            this.txtPopularTagsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtPopularTagsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularTagsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // This is a literal string with no leading "=", so it prints as written for every
            // instance of the panel.
            this.txtPopularTagsDescription.Value = "Popular Themepages description";
            // 
            // txtPopularTagsTitle
            // 
            this.txtPopularTagsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.093999996781349182D), Telerik.Reporting.Drawing.Unit.Inch(0.082999996840953827D));
            this.txtPopularTagsTitle.Name = "txtPopularTagsTitle";
            // The title starts 0.094 in from the left and runs 7.475 in wide, so its right edge is
            // at 7.569 in, or about 19.225 cm, inside the panel. Its bottom edge is at 0.083 + 0.2
            // = 0.283 in, about 0.719 cm.
            this.txtPopularTagsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            // The title text and the divider line below use the same colour. Changing one without
            // the other breaks that match.
            this.txtPopularTagsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularTagsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularTagsTitle.Style.Font.Strikeout = false;
            this.txtPopularTagsTitle.Style.Font.Underline = false;
            // Bottom alignment keeps the title text flush against the divider line, which starts
            // at 0.762 cm, just under the title's 0.719 cm bottom edge.
            this.txtPopularTagsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularTagsTitle.Value = "Popular Tags";
            // 
            // shape34
            // 
            this.shape34.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            // The shape is a horizontal line, east to west, that acts as a divider between the
            // title and the description.
            this.shape34.Name = "shape34";
            this.shape34.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // The line spans 19.558 cm, the same width as the graph. Its box is 0.072 in tall,
            // about 0.183 cm, so it covers 0.762 to about 0.945 cm vertically.
            this.shape34.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape34.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape34.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularTags
            // 
            this.grphPopularTags.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularTagItemList"));
            // The category group makes one category slot per distinct Title value in the bound
            // list. For example, records titled A, B and A give two categories, A and B.
            graphGroup29.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup29.Name = "titleGroup";
            // Categories are ordered by Count in ascending order, so a tag with count 3 comes
            // before one with count 7, whatever order the list arrives in.
            graphGroup29.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            // Adding the group to CategoryGroups makes Title the category axis of this graph. The
            // same group object is later assigned to the bar series, and the two references must
            // stay the same object.
            this.grphPopularTags.CategoryGroups.Add(graphGroup29);
            // Colours are given out to series instances in palette order. With two entries, one
            // per Title series instance, consecutive titles alternate between the two blues.
            colorPalette8.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette8.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularTags.ColorPalette = colorPalette8;
            // The coordinate system must be registered with the graph before a series can use it.
            // The bar series below points at this same object.
            this.grphPopularTags.CoordinateSystems.Add(this.cartesianCoordinateSystem5);
            // The null here is static only. The binding added above sets DataSource from
            // Fields.TopPopularTagItemList for each data item the panel renders, so the graph's
            // rows come from that list.
            this.grphPopularTags.DataSource = null;
            this.grphPopularTags.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A zero line width removes the legend's outline while keeping its light grey colour
            // setting.
            this.grphPopularTags.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The graph starts at the left edge of the panel, at 1.995 cm from the top, directly
            // below the description box.
            this.grphPopularTags.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.9950000047683716D));
            this.grphPopularTags.Name = "grphPopularTags";
            this.grphPopularTags.NoDataMessage = "";
            this.grphPopularTags.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphPopularTags.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularTags.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularTags.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularTags.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularTags.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularTags.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularTags.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries14 is used here without being created in this method, so its field must
            // already hold an instance. All of its other settings are applied further down.
            this.grphPopularTags.Series.Add(barSeries14);
            // Grouping the series by Title as well gives each distinct title its own series
            // instance. This is what lets the palette colour bars per tag.
            this.grphPopularTags.SeriesGroups.Add(graphGroup30);
            // The graph is 19.558 cm, or about 7.7 in, wide. The category axis below is capped at
            // 2.5 in of that width.
            this.grphPopularTags.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(18.540000915527344D));
            this.grphPopularTags.Style.Font.Name = "Century Gothic";
            this.grphPopularTags.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Ten pixels of padding on every side keep the plot and axis labels away from the
            // graph's border.
            this.grphPopularTags.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularTags.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularTags.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularTags.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title is configured but hidden through Style.Visible, so its "graph1" text never
            // appears and takes no space above the plot.
            graphTitle33.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle33.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle33.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle33.Style.Visible = false;
            graphTitle33.Text = "graph1";
            this.grphPopularTags.Titles.Add(graphTitle33);
            // The coordinate system's Name string is independent of the field name. Any lookup by
            // name has to use the string set here.
            this.cartesianCoordinateSystem5.Name = "cartesianCoordinateSystem7";
            // The X axis uses a numerical scale and the Y axis a category scale. The tag counts
            // are therefore measured along X and the tag titles are laid out along Y.
            this.cartesianCoordinateSystem5.XAxis = this.graphAxis71;
            this.cartesianCoordinateSystem5.YAxis = this.graphAxis72;
            this.graphAxis71.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // On each of this graph's axes, only major grid lines are drawn, one pixel wide in
            // light grey. Minor grid lines are set up but hidden.
            this.graphAxis71.MinorGridLineStyle.Visible = false;
            // As with the coordinate system, the axis Name strings differ from the field names, so
            // code that finds items by name must use these strings.
            this.graphAxis71.Name = "graphAxis59";
            // numericalScale59 gives the X axis a numeric range for the Count values. No minimum
            // or maximum is set, so the range follows the data.
            this.graphAxis71.Scale = numericalScale59;
            this.graphAxis72.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis72.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // MaxSize caps how much of the roughly 7.7 in graph width the category axis and its
            // title labels may take, at 2.5 in. The rest is left for the bars.
            this.graphAxis72.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis72.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis72.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis72.MinorGridLineStyle.Visible = false;
            this.graphAxis72.Name = "graphAxis60";
            // categoryScale59 holds one slot for each Title category defined by graphGroup29.
            this.graphAxis72.Scale = categoryScale59;
            // Stacked mode puts the values of all series in one category into a single bar. Each
            // title has its own series, so each category holds only that title's value and shows
            // one bar.
            barSeries14.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            // Linking the series to the category group places each data point in its title's slot.
            // Without this link, the series would have no categories to draw in.
            barSeries14.CategoryGroup = graphGroup29;
            barSeries14.CoordinateSystem = this.cartesianCoordinateSystem5;
            // The label shows the same Count that sets the bar length, so a bar for count 7
            // carries the text 7.
            barSeries14.DataPointLabel = "= (Fields.Count)";
            // InsideEnd puts the bold count label inside the bar near its far end. On very short
            // bars, the label has little room.
            barSeries14.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.InsideEnd;
            barSeries14.DataPointLabelStyle.Font.Bold = true;
            barSeries14.DataPointLabelStyle.Visible = true;
            barSeries14.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            barSeries14.DataPointStyle.Visible = true;
            // The legend entry text is Title, but it is hidden, so no legend appears. The category
            // axis already carries the titles.
            barSeries14.LegendItem.Style.Visible = false;
            barSeries14.LegendItem.Value = "= Fields.Title";
            barSeries14.Name = "barSeries11";
            // The series grouping and sorting must match the category group's. If the two sorts
            // differ, the order of series instances no longer follows the category order, and
            // colours no longer alternate down the bars.
            graphGroup30.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup30.Name = "titleGroup1";
            // "=Fields.Count" without a space parses the same as "= Fields.Count" above. Both sort
            // ascending.
            graphGroup30.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            // The series group is assigned after its grouping and sorting are filled in, so the
            // series gets the fully configured group.
            barSeries14.SeriesGroup = graphGroup30;
            // X carries the value of each data point, so bar length comes from Count along the
            // numerical X axis.
            barSeries14.X = "= (Fields.Count)";
            // This axis pair, graphAxis63 and graphAxis64, is styled here but hidden through
            // Style.Visible. A graph that uses it shows no axis lines or labels.
            this.graphAxis63.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis63.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis63.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis63.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis63.MinorGridLineStyle.Visible = false;
            this.graphAxis63.Name = "GraphAxis2";
            this.graphAxis63.Scale = numericalScale60;
            this.graphAxis63.Style.Visible = false;
            this.graphAxis64.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis64.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis64.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis64.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis64.MinorGridLineStyle.Visible = false;
            this.graphAxis64.Name = "GraphAxis1";
            // SpacingSlotCount 0 removes the empty gap slots a category scale normally keeps
            // around its categories, so the plotted points fill the axis length.
            categoryScale60.SpacingSlotCount = 0D;
            this.graphAxis64.Scale = categoryScale60;
            this.graphAxis64.Style.Visible = false;
            // 
            // SampleData
            // 
            this.SampleData.DataMember = "GetSampleData";
            // The data source is given a type rather than an instance. DataMember names the member
            // on that type that is called to get its rows, so renaming GetSampleData or moving the
            // type breaks this source.
            this.SampleData.DataSource = typeof(Dorneno.Kcs.Reports.DataSource.SampleHandler);
            this.SampleData.Name = "SampleData";
            // The axes from here to graphAxis16 come in pairs. Each pair has a numerical scale
            // with its axis hidden and a category scale with OnTicks positioning and no spacing
            // slots. Major grid lines are hidden on every axis of these pairs.
            this.graphAxis17.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis17.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis17.MajorGridLineStyle.Visible = false;
            this.graphAxis17.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis17.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis17.MinorGridLineStyle.Visible = false;
            this.graphAxis17.Name = "graphAxis17";
            this.graphAxis17.Scale = numericalScale61;
            this.graphAxis17.Style.Visible = false;
            this.graphAxis18.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis18.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis18.MajorGridLineStyle.Visible = false;
            this.graphAxis18.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis18.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis18.MinorGridLineStyle.Visible = false;
            this.graphAxis18.Name = "graphAxis18";
            // OnTicks places each category on a tick mark instead of between two ticks. With
            // spacing 0, the first and last categories sit at the axis ends.
            categoryScale61.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale61.SpacingSlotCount = 0D;
            this.graphAxis18.Scale = categoryScale61;
            this.graphAxis18.Style.Visible = false;
            // This pair repeats the settings of graphAxis17 and graphAxis18 exactly. Keep them in
            // step if the look of the graphs using them is meant to match.
            this.graphAxis23.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis23.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis23.MajorGridLineStyle.Visible = false;
            this.graphAxis23.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis23.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis23.MinorGridLineStyle.Visible = false;
            this.graphAxis23.Name = "graphAxis17";
            this.graphAxis23.Scale = numericalScale62;
            this.graphAxis23.Style.Visible = false;
            this.graphAxis24.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis24.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis24.MajorGridLineStyle.Visible = false;
            this.graphAxis24.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis24.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis24.MinorGridLineStyle.Visible = false;
            this.graphAxis24.Name = "graphAxis18";
            categoryScale62.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale62.SpacingSlotCount = 0D;
            this.graphAxis24.Scale = categoryScale62;
            this.graphAxis24.Style.Visible = false;
            this.graphAxis27.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis27.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis27.MajorGridLineStyle.Visible = false;
            this.graphAxis27.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis27.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis27.MinorGridLineStyle.Visible = false;
            this.graphAxis27.Name = "graphAxis27";
            this.graphAxis27.Scale = numericalScale63;
            this.graphAxis27.Style.Visible = false;
            this.graphAxis28.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis28.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis28.MajorGridLineStyle.Visible = false;
            this.graphAxis28.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis28.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis28.MinorGridLineStyle.Visible = false;
            this.graphAxis28.Name = "graphAxis28";
            categoryScale63.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale63.SpacingSlotCount = 0D;
            this.graphAxis28.Scale = categoryScale63;
            this.graphAxis28.Style.Visible = false;
            this.graphAxis13.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis13.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis13.MajorGridLineStyle.Visible = false;
            this.graphAxis13.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis13.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis13.MinorGridLineStyle.Visible = false;
            this.graphAxis13.Name = "graphAxis13";
            this.graphAxis13.Scale = numericalScale64;
            this.graphAxis13.Style.Visible = false;
            this.graphAxis14.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis14.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis14.MajorGridLineStyle.Visible = false;
            this.graphAxis14.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis14.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis14.MinorGridLineStyle.Visible = false;
            this.graphAxis14.Name = "graphAxis14";
            categoryScale64.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale64.SpacingSlotCount = 0D;
            this.graphAxis14.Scale = categoryScale64;
            this.graphAxis14.Style.Visible = false;
            this.graphAxis15.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis15.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis15.MajorGridLineStyle.Visible = false;
            this.graphAxis15.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis15.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis15.MinorGridLineStyle.Visible = false;
            this.graphAxis15.Name = "graphAxis13";
            this.graphAxis15.Scale = numericalScale65;
            this.graphAxis15.Style.Visible = false;
            this.graphAxis16.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis16.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis16.MajorGridLineStyle.Visible = false;
            this.graphAxis16.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis16.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis16.MinorGridLineStyle.Visible = false;
            this.graphAxis16.Name = "graphAxis14";
            categoryScale65.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale65.SpacingSlotCount = 0D;
            this.graphAxis16.Scale = categoryScale65;
            this.graphAxis16.Style.Visible = false;
            // textBox31 to textBox37 and textBox27 to textBox30 and textBox34 to textBox35 are
            // body cells styled like the summary table's. Each has a 0.683 cm row height, a dotted
            // bottom rule, and centred Century Gothic text.
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7630000114440918D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox31.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox31.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox31.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox31.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox31.Style.Font.Name = "Century Gothic";
            this.textBox31.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox31.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox31.StyleName = "Normal.TableBody";
            // This cell shows the Value field of each record, and textBox32 shows Value1.
            this.textBox31.Value = "= Fields.Value";
            // 
            // textBox32
            // 
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3039999008178711D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox32.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox32.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox32.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox32.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox32.Style.Font.Name = "Century Gothic";
            this.textBox32.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox32.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox32.StyleName = "Normal.TableBody";
            this.textBox32.Value = "= Fields.Value1";
            // 
            // textBox33
            // 
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6059999465942383D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox33.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox33.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox33.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox33.Style.Font.Name = "Century Gothic";
            this.textBox33.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox33.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox33.StyleName = "Normal.TableBody";
            // The expression adds the two fields for each record, so a record with Value 12 and
            // Value1 5 shows 17. The sum is computed at render time, not taken from a record
            // field.
            this.textBox33.Value = "= (Fields.Value + Fields.Value1)";
            // 
            // textBox27
            // 
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708999633789063D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox27.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox27.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox27.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox27.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox27.Style.Font.Name = "Century Gothic";
            this.textBox27.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox27.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox27.StyleName = "Normal.TableBody";
            // At 12.709 cm, the Topic cell is the widest of these cells and takes most of its row.
            // textBox36 (Total) and textBox37 (Percentage) sit beside it.
            this.textBox27.Value = "= Fields.Topic";
            // 
            // textBox36
            // 
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.865999937057495D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox36.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox36.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox36.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox36.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox36.Style.Font.Name = "Century Gothic";
            this.textBox36.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox36.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox36.StyleName = "Normal.TableBody";
            // Total comes straight from the record. Unlike textBox33, this cell does not compute
            // anything.
            this.textBox36.Value = "= Fields.Total";
            // 
            // textBox37
            // 
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.431999921798706D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox37.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox37.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox37.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox37.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox37.Style.Font.Name = "Century Gothic";
            this.textBox37.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox37.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox37.StyleName = "Normal.TableBody";
            // Percentage is printed as the field holds it. No format string is set, so any percent
            // sign or rounding must already be in the value.
            this.textBox37.Value = "= Fields.Percentage";
            // 
            // textBox28
            // 
            this.textBox28.Name = "textBox28";
            // textBox28, textBox29 and textBox30 repeat the widths and expressions of textBox31,
            // textBox32 and textBox33: 3.763, 3.304 and 2.606 cm, with Value, Value1 and their
            // sum.
            this.textBox28.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7630000114440918D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox28.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox28.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox28.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox28.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox28.Style.Font.Name = "Century Gothic";
            this.textBox28.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox28.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox28.StyleName = "Normal.TableBody";
            this.textBox28.Value = "= Fields.Value";
            // 
            // textBox29
            // 
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3039999008178711D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox29.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox29.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox29.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox29.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox29.Style.Font.Name = "Century Gothic";
            this.textBox29.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox29.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox29.StyleName = "Normal.TableBody";
            this.textBox29.Value = "= Fields.Value1";
            // 
            // textBox30
            // 
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6059999465942383D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox30.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox30.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox30.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox30.Style.Font.Name = "Century Gothic";
            this.textBox30.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox30.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox30.StyleName = "Normal.TableBody";
            // This cell computes Value + Value1 in the same way as textBox33, so a change to one
            // formula should be made in both.
            this.textBox30.Value = "= (Fields.Value + Fields.Value1)";
            // 
            // textBox34
            // 
            this.textBox34.Name = "textBox34";
            // textBox34 and textBox35 repeat the Topic and Total cells, at 12.709 and 2.866 cm,
            // with the same expressions as textBox27 and textBox36.
            this.textBox34.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708999633789063D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox34.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox34.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox34.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox34.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox34.Style.Font.Name = "Century Gothic";
            this.textBox34.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox34.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox34.StyleName = "Normal.TableBody";
            this.textBox34.Value = "= Fields.Topic";
            // 
            // textBox35
            // 
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8659999370574951D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox35.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox35.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox35.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox35.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox35.Style.Font.Name = "Century Gothic";
            this.textBox35.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox35.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox35.StyleName = "Normal.TableBody";
            this.textBox35.Value = "= Fields.Total";
            // graphAxis2 and graphAxis1 get light grey grid lines with minor lines hidden. Their
            // category and numerical scales are the locals categoryScale67 and numericalScale67.
            this.graphAxis2.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis2.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis2.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis2.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis2.MinorGridLineStyle.Visible = false;
            this.graphAxis2.Name = "graphAxis2";
            this.graphAxis2.Scale = categoryScale67;
            this.graphAxis1.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis1.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis1.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis1.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis1.MinorGridLineStyle.Visible = false;
            this.graphAxis1.Name = "graphAxis1";
            this.graphAxis1.Scale = numericalScale67;
            // The page footer is only 0.052 in, about 0.132 cm, tall. It works as a thin band
            // rather than a space for content.
            this.footer.Height = Telerik.Reporting.Drawing.Unit.Inch(0.052000001072883606D);
            this.footer.Name = "footer";
            // The list body has one column of 4.826 cm and one row of 3.81 cm. Each data record
            // gets a copy of that single cell.
            this.list3.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.826000213623047D)));
            this.list3.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(3.809999942779541D)));
            // Cell (0, 0) is the list's only cell, and it holds panel3. Every repeated instance of
            // the list therefore renders one copy of the panel.
            this.list3.Body.SetCellContent(0, 0, this.panel3);
            // tableGroup53 is the list's only column group, matching its single body column.
            tableGroup53.Name = "ColumnGroup";
            list3.ColumnGroups.Add(tableGroup53);
            // The panel must also be in the list's Items so that the list owns it. Being placed in
            // the cell alone is not enough.
            list3.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel3});
            list3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(5.5879998207092285D), Telerik.Reporting.Drawing.Unit.Cm(39.90399932861328D));
            list3.Name = "list2";
            list3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            // panel3 holds a fixed caption (textBox12) and a large value (textBox13), so each list
            // instance shows one labelled figure.
            this.panel3.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox12,
            this.textBox13});
            this.panel3.Name = "panel3";
            // The panel is exactly 4.826 by 3.81 cm, the size of the list's column and row, so it
            // fills its cell. A different size here makes the panel and cell differ.
            this.panel3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.826000213623047D), Telerik.Reporting.Drawing.Unit.Cm(3.809999942779541D));
            // The caption spans 0.188 to 4.572 cm horizontally, inside the 4.826 cm panel.
            this.textBox12.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.18799999356269836D), Telerik.Reporting.Drawing.Unit.Cm(0.2540000081062317D));
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3839998245239258D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.textBox12.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // With wrapping off, a caption longer than the box is cut off instead of growing onto
            // a second line.
            this.textBox12.TextWrap = false;
            this.textBox12.Value = "Aantal afgehandeld";
            // The value box sits below the caption and spans 1.016 to 3.556 cm vertically, leaving
            // about 0.254 cm at the bottom of the 3.81 cm panel.
            this.textBox13.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21199999749660492D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3839998245239258D), Telerik.Reporting.Drawing.Unit.Cm(2.5399999618530273D));
            // The value is bold Segoe UI at 34 pt, set apart from the Century Gothic used
            // elsewhere. The 2.54 cm box height gives that large font room.
            this.textBox13.Style.Font.Bold = true;
            this.textBox13.Style.Font.Name = "Segoe UI";
            this.textBox13.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(34D);
            this.textBox13.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // The big figure is the Value field of each record the list repeats over, so each list
            // entry shows its own record's value.
            this.textBox13.Value = "=Fields.Value";
            // textBox10, textBox11, textBox15 and textBox16 only get a name and the same 4.644 by
            // 2.67 cm size here. Any value or style for them is set elsewhere.
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.6440000534057617D), Telerik.Reporting.Drawing.Unit.Cm(2.6700000762939453D));
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.6440000534057617D), Telerik.Reporting.Drawing.Unit.Cm(2.6700000762939453D));
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.6440000534057617D), Telerik.Reporting.Drawing.Unit.Cm(2.6700000762939453D));
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.6440000534057617D), Telerik.Reporting.Drawing.Unit.Cm(2.6700000762939453D));
            // graphAxis3 gets the numerical scale and graphAxis5 the category scale. Both use the
            // usual light grey major grid lines with minor lines hidden.
            this.graphAxis3.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis3.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis3.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis3.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis3.MinorGridLineStyle.Visible = false;
            this.graphAxis3.Name = "graphAxis3";
            this.graphAxis3.Scale = numericalScale68;
            this.graphAxis5.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis5.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis5.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis5.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis5.MinorGridLineStyle.Visible = false;
            this.graphAxis5.Name = "GraphAxis1";
            this.graphAxis5.Scale = categoryScale68;
            // The coordinate system's X axis is graphAxis10 and its Y axis graphAxis9. Both axis
            // fields must hold instances before a graph that uses this system renders.
            this.cartesianCoordinateSystem3.Name = "cartesianCoordinateSystem3";
            this.cartesianCoordinateSystem3.XAxis = this.graphAxis10;
            this.cartesianCoordinateSystem3.YAxis = this.graphAxis9;
            // Only the major grid line colour and width of graphAxis10 are set here, matching the
            // first settings every other axis in this method receives.
            this.graphAxis10.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis10.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
        }
    }
}

/*
 * Sets up the layout, styling and data bindings for two groups of report items: a row of phone
 * timing cells, and an email section built from stacked panels, tables and two charts. Every item
 * it configures is a field of the report. Those fields must already be constructed before this
 * method runs, or the first dereference throws. Group, title and scale objects are created as
 * locals at the top and attached as each table, graph or axis is configured. Tables and graphs get
 * their data only at render time, through bindings that evaluate a Fields expression against the
 * current data item.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralQuarterlyReport : global::Telerik.Reporting.Report
    {
        private void InitializePhoneInsightsAndEmailHandlingTime()
        {
            // These table groups, graph groups, titles and scales exist only as locals. Each one
            // has an effect only through the table, graph, axis or series it is attached to
            // further down. Any object created here but never attached is simply discarded when
            // the method returns.
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup6 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle7 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale7 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale6 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup7 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup8 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle8 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale7 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale8 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup9 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup23 = new Telerik.Reporting.TableGroup();
            // Reads strings embedded for the GeneralQuarterlyReport type. It is created once and
            // reused for the three resource-backed text values below. ResourceManager.GetString
            // returns null when no entry exists for a key.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralQuarterlyReport));
            // 
            // tblPhoneInsights
            // 
            this.tblPhoneInsights.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            // The default sides are solid but transparent, so they draw nothing; only the bottom
            // edge, overridden to a dotted light-gray line, is visible. This pattern recurs on
            // most tables and cells below and gives each row a dotted separator without boxing the
            // cells.
            this.tblPhoneInsights.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneInsights.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblPhoneInsights.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneInsights.Style.Font.Name = "Century Gothic";
            // StyleName points to a named rule in the report's style sheet. The properties set
            // directly on the item above are applied alongside that rule.
            this.tblPhoneInsights.StyleName = "Normal.TableNormal";
            // 
            // textBox311
            // 
            this.textBox311.KeepTogether = true;
            this.textBox311.Name = "textBox311";
            this.textBox311.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3774547576904297d), Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945d));
            this.textBox311.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox311.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox311.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox311.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox311.Style.Font.Name = "Century Gothic";
            this.textBox311.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox311.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox311.StyleName = "Normal.TableBody";
            // A value string that starts with '=' is an expression evaluated per data record, so
            // this box shows the CallingTime field of the current record rather than fixed text.
            // The other four timing boxes bind HoldTime, AfterWorkTime, HandlingTime and
            // TalkingTime the same way.
            this.textBox311.Value = "= Fields.CallingTime";
            // 
            // textBox312
            // 
            this.textBox312.KeepTogether = true;
            this.textBox312.Name = "textBox312";
            this.textBox312.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.2224998474121094d), Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945d));
            this.textBox312.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox312.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox312.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox312.Style.Font.Name = "Century Gothic";
            this.textBox312.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox312.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox312.StyleName = "Normal.TableBody";
            this.textBox312.Value = "= Fields.HoldTime";
            // 
            // textBox313
            // 
            this.textBox313.KeepTogether = true;
            this.textBox313.Name = "textBox313";
            this.textBox313.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2276685237884521d), Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945d));
            this.textBox313.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox313.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox313.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox313.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox313.Style.Font.Name = "Century Gothic";
            this.textBox313.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox313.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox313.StyleName = "Normal.TableBody";
            this.textBox313.Value = "= Fields.AfterWorkTime";
            // 
            // textBox314
            // 
            this.textBox314.Name = "textBox314";
            this.textBox314.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6086659431457520d), Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945d));
            this.textBox314.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox314.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox314.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox314.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox314.Style.Font.Name = "Century Gothic";
            this.textBox314.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox314.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox314.StyleName = "Normal.TableBody";
            this.textBox314.Value = "= Fields.HandlingTime";
            // 
            // textBox315
            // 
            this.textBox315.KeepTogether = true;
            this.textBox315.Name = "textBox315";
            this.textBox315.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7144994735717773d), Telerik.Reporting.Drawing.Unit.Cm(0.68262529373168945d));
            this.textBox315.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox315.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox315.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox315.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox315.Style.Font.Name = "Century Gothic";
            this.textBox315.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox315.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox315.StyleName = "Normal.TableBody";
            this.textBox315.Value = "= Fields.TalkingTime";
            // 
            // panelEmail
            // 
            this.panelEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelHandlingTimeEmail,
            this.panelEmailMetric,
            this.panelEmailContactSummary,
            this.panelEmailHandlingSummary,
            this.panelEmailWorking,
            this.panelCompletedEmail});
            // The six sub-panels are positioned relative to this panel, so moving panelEmail,
            // currently 18.09 in down its container, moves the whole email section together. Its
            // height of 39.547 cm is about 15.57 in (39.547 / 2.54), the vertical space the
            // sub-panels are placed within.
            this.panelEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(18.091588973999023d));
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.621404647827148d), Telerik.Reporting.Drawing.Unit.Cm(39.547367095947266d));
            // 
            // panelHandlingTimeEmail
            // 
            this.panelHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalEmailContacts,
            this.tblHandlingTimeEmail,
            this.grphHandlingTimeEmail,
            this.grphHandlingTimeEmail1,
            this.shape5,
            this.txtHandlingTimeEmailTitle,
            this.txtHandlingTimeEmailDescription});
            // Sits at the top-left of panelEmail. Its height of 13.1655 cm is 5.1833 in (13.1655 /
            // 2.54), which is exactly the inch offset where panelEmailMetric starts. The two
            // panels therefore meet with no gap or overlap, and changing this height means moving
            // that panel as well.
            this.panelHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(0d));
            this.panelHandlingTimeEmail.Name = "panelHandlingTimeEmail";
            this.panelHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656d), Telerik.Reporting.Drawing.Unit.Cm(13.165474891662598d));
            // 
            // txtTotalEmailContacts
            // 
            this.txtTotalEmailContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(4.04283428192139d));
            this.txtTotalEmailContacts.Name = "txtTotalEmailContacts";
            this.txtTotalEmailContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973d), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754d));
            this.txtTotalEmailContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalEmailContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            // The text comes from the embedded resources rather than a literal, using a key built
            // from the item name and the property name.
            this.txtTotalEmailContacts.Value = resources.GetString("txtTotalEmailContacts.Value");
            // 
            // tblHandlingTimeEmail
            // 
            this.tblHandlingTimeEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormTableDataForEmail"));
            // The three body column widths add up to 3.7625 + 3.3045 + 2.6061 = 9.6731 cm, which
            // matches the table Size width set below. Changing a column width means updating that
            // Size too. Each body column also needs a matching column group.
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7625241279602051d)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322d)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6061489582061768d)));
            this.tblHandlingTimeEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262577056884766d)));
            // SetCellContent takes a row index and then a column index. All three cells go into
            // the single body row, showing Value, Value1 and Value2 from left to right.
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 0, this.textBox47);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 1, this.textBox48);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 2, this.textBox49);
            // A column group's ReportItem becomes the header cell of its column. The three groups
            // are added in column order, so textBox59, textBox60 and textBox61 head columns 0, 1
            // and 2.
            tableGroup7.ReportItem = this.textBox59;
            tableGroup8.ReportItem = this.textBox60;
            tableGroup11.Name = "group2";
            tableGroup11.ReportItem = this.textBox61;
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup7);
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup8);
            this.tblHandlingTimeEmail.ColumnGroups.Add(tableGroup11);
            // The static DataSource is cleared so that only the binding above supplies the records
            // at render time.
            this.tblHandlingTimeEmail.DataSource = null;
            // Every body cell and header cell must also be listed in the table's Items so the
            // table owns it. That makes six here: three body cells plus three headers.
            this.tblHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.textBox59,
            this.textBox60,
            this.textBox61});
            this.tblHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(2.3230428695678711d));
            this.tblHandlingTimeEmail.Name = "tblHandlingTimeEmail";
            // The Detail group's null Grouping makes it a detail group that repeats once per
            // record. Its child, group1, has no grouping of its own and holds the single body row,
            // so each record produces exactly one row.
            tableGroup10.Name = "group1";
            tableGroup9.ChildGroups.Add(tableGroup10);
            tableGroup9.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup9.Name = "Detail";
            this.tblHandlingTimeEmail.RowGroups.Add(tableGroup9);
            // The height of 1.4446 cm is the 0.6826 cm body row plus a 0.7620 cm header row made
            // up of the column-group header items.
            this.tblHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.673166275024414d), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457d));
            this.tblHandlingTimeEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblHandlingTimeEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeEmail.StyleName = "Normal.TableNormal";
            // 
            // textBox47
            // 
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7625243663787842d), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811d));
            this.textBox47.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox47.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox47.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox47.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox47.Style.Font.Name = "Century Gothic";
            this.textBox47.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox47.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox47.StyleName = "Normal.TableBody";
            this.textBox47.Value = "= Fields.Value";
            // 
            // textBox48
            // 
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322d), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811d));
            this.textBox48.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox48.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox48.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox48.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox48.Style.Font.Name = "Century Gothic";
            this.textBox48.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox48.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox48.StyleName = "Normal.TableBody";
            this.textBox48.Value = "= Fields.Value1";
            // 
            // textBox49
            // 
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6061491966247559d), Telerik.Reporting.Drawing.Unit.Cm(0.68262565135955811d));
            this.textBox49.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox49.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox49.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox49.Style.Font.Name = "Century Gothic";
            this.textBox49.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox49.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox49.StyleName = "Normal.TableBody";
            this.textBox49.Value = "= Fields.Value2";
            // 
            // grphHandlingTimeEmail
            // 
            this.grphHandlingTimeEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeNormForEmail"));
            graphGroup6.Name = "ctgGrpEmailChannel";
            this.grphHandlingTimeEmail.CategoryGroups.Add(graphGroup6);
            // Using a polar coordinate system instead of a cartesian one makes the bars wrap
            // around a centre. Together with the Stacked100 series below, this gives a circular
            // chart of shares.
            this.grphHandlingTimeEmail.CoordinateSystems.Add(this.polarCoordinateSystem4);
            this.grphHandlingTimeEmail.DataSource = null;
            // 
            // 
            // 
            this.grphHandlingTimeEmail.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A line width of zero means no outline is drawn around the legend. The same setting
            // on PlotAreaStyle below leaves the plot area without a frame.
            this.grphHandlingTimeEmail.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            // The table to the left ends at 0.2381 + 9.6732 = 9.9113 cm, so this graph starts
            // 0.293 cm to its right. Both share the top edge at 2.323 cm.
            this.grphHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.204378128051758d), Telerik.Reporting.Drawing.Unit.Cm(2.3230416774749756d));
            this.grphHandlingTimeEmail.Name = "grphHandlingTimeEmail";
            this.grphHandlingTimeEmail.NoDataMessage = "";
            this.grphHandlingTimeEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimeEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.grphHandlingTimeEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            // The series defines what is drawn, and the series group decides how many copies of it
            // appear: one per distinct Period, as set on graphGroup7 below.
            this.grphHandlingTimeEmail.Series.Add(this.barSeries6);
            this.grphHandlingTimeEmail.SeriesGroups.Add(graphGroup7);
            this.grphHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.128128051757812d), Telerik.Reporting.Drawing.Unit.Cm(4.6088461875915527d));
            this.grphHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            // Ten pixels of padding on every side keep the chart content away from the item's
            // edges inside its 9.128 x 4.609 cm box.
            this.grphHandlingTimeEmail.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            // 
            // 
            // 
            graphTitle7.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle7.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle7.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            // The title object is attached but hidden, so its text is never drawn and does not
            // take up space at the top of the chart.
            graphTitle7.Style.Visible = false;
            graphTitle7.Text = "graph2";
            this.grphHandlingTimeEmail.Titles.Add(graphTitle7);
            // 
            // polarCoordinateSystem4
            // 
            this.polarCoordinateSystem4.AngularAxis = this.graphAxis50;
            this.polarCoordinateSystem4.Name = "polarCoordinateSystem4";
            this.polarCoordinateSystem4.RadialAxis = this.graphAxis49;
            // 
            // graphAxis50
            // 
            this.graphAxis50.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis50.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis50.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis50.MinorGridLineStyle.Visible = false;
            this.graphAxis50.Name = "GraphAxis2";
            this.graphAxis50.Scale = numericalScale7;
            // Both axes are hidden because a circular share chart has no axis lines or tick labels
            // to show. The grid line styles set above have no visible effect while the axis is
            // hidden.
            this.graphAxis50.Style.Visible = false;
            // 
            // graphAxis49
            // 
            this.graphAxis49.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis49.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis49.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis49.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis49.MinorGridLineStyle.Visible = false;
            this.graphAxis49.Name = "GraphAxis1";
            // With SpacingSlotCount at 0, no empty slot is reserved around the single category, so
            // the bars fill the radial extent instead of leaving a hole or margin.
            categoryScale6.SpacingSlotCount = 0D;
            this.graphAxis49.Scale = categoryScale6;
            this.graphAxis49.Style.Visible = false;
            // 
            // barSeries6
            // 
            this.barSeries6.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries6.CategoryGroup = graphGroup6;
            this.barSeries6.CoordinateSystem = this.polarCoordinateSystem4;
            // The label shows the raw Value of each record, not its computed percentage. X is
            // bound to the same field, and X is the value that Stacked100 normalises on the
            // numerical angular axis.
            this.barSeries6.DataPointLabel = "= Fields.Value";
            this.barSeries6.LegendItem.Value = "= Fields.Period";
            // Grouping the series by Period gives one slice per distinct Period, and the legend
            // entry for each slice shows that Period.
            graphGroup7.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup7.Name = "srsGrpEmailChannel";
            this.barSeries6.SeriesGroup = graphGroup7;
            this.barSeries6.X = "= Fields.Value";
            // 
            // grphHandlingTimeEmail1
            // 
            this.grphHandlingTimeEmail1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandlingTimeForEmail"));
            graphGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup8.Name = "periodGroup2";
            this.grphHandlingTimeEmail1.CategoryGroups.Add(graphGroup8);
            this.grphHandlingTimeEmail1.CoordinateSystems.Add(this.cartesianCoordinateSystem6);
            this.grphHandlingTimeEmail1.DataSource = null;
            // 
            // 
            // 
            this.grphHandlingTimeEmail1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            // The legend is hidden because each bar already sits above its Period label on the
            // category axis.
            this.grphHandlingTimeEmail1.Legend.Style.Visible = false;
            // Starts at y 7.047 cm, just below the first graph's bottom at 2.323 + 4.609 = 6.932
            // cm. Its own bottom, 7.047 + 5.858 = 12.905 cm, stays inside the panel height of
            // 13.165 cm.
            this.grphHandlingTimeEmail1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06340374797582626d), Telerik.Reporting.Drawing.Unit.Cm(7.047362804412842d));
            this.grphHandlingTimeEmail1.Name = "grphHandlingTimeEmail1";
            this.grphHandlingTimeEmail1.NoDataMessage = "";
            this.grphHandlingTimeEmail1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphHandlingTimeEmail1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.grphHandlingTimeEmail1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            this.grphHandlingTimeEmail1.Series.Add(this.barSeries7);
            // The series group also groups by Period, so each Period is both its own category and
            // its own series. Each slot therefore holds a single bar from a distinct series.
            this.grphHandlingTimeEmail1.SeriesGroups.Add(graphGroup9);
            this.grphHandlingTimeEmail1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.989999771118164d), Telerik.Reporting.Drawing.Unit.Cm(5.8580727577209473d));
            this.grphHandlingTimeEmail1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            this.grphHandlingTimeEmail1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10d);
            // 
            // 
            // 
            graphTitle8.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle8.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle8.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            graphTitle8.Text = "Average handling time";
            this.grphHandlingTimeEmail1.Titles.Add(graphTitle8);
            // 
            // cartesianCoordinateSystem6
            // 
            this.cartesianCoordinateSystem6.Name = "cartesianCoordinateSystem5";
            // The X axis uses the category scale created at the top, which lays out the Period
            // groups. The Y axis uses the numerical scale, which measures the bound DoubleValue.
            this.cartesianCoordinateSystem6.XAxis = this.graphAxis20Email;
            this.cartesianCoordinateSystem6.YAxis = this.graphAxis22;
            // 
            // graphAxis20Email
            // 
            this.graphAxis20Email.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis20Email.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis20Email.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis20Email.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis20Email.MinorGridLineStyle.Visible = false;
            this.graphAxis20Email.Name = "graphAxis20Email";
            this.graphAxis20Email.Scale = categoryScale7;
            this.graphAxis20Email.Style.Font.Name = "Century Gothic";
            // 
            // graphAxis22
            // 
            this.graphAxis22.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis22.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis22.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis22.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1d);
            this.graphAxis22.MinorGridLineStyle.Visible = false;
            this.graphAxis22.Name = "graphAxis19";
            this.graphAxis22.Scale = numericalScale8;
            this.graphAxis22.Style.Font.Name = "Century Gothic";
            this.graphAxis22.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            // This literal is the only text shown along the value axis, so it must describe the
            // unit of DoubleValue.
            this.graphAxis22.Title = "Minuten";
            // 
            // barSeries7
            // 
            this.barSeries7.CategoryGroup = graphGroup8;
            this.barSeries7.CoordinateSystem = this.cartesianCoordinateSystem6;
            // The parentheses around the field do not change the value. The label text is the same
            // number that is plotted as Y.
            this.barSeries7.DataPointLabel = "= (Fields.DoubleValue)";
            this.barSeries7.Name = "barSeries5";
            this.barSeries7.LegendItem.Value = "= Fields.Period";
            // 
            // graphGroup9
            // 
            graphGroup9.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup9.Name = "periodGroup3";
            this.barSeries7.SeriesGroup = graphGroup9;
            // Y is the bar height on the numerical axis. Because records are grouped by Period in
            // both category and series, each bar's height comes from the records of one Period.
            this.barSeries7.Y = "= (Fields.DoubleValue)";
            // The label expression is set but hidden, so only the bars are drawn. Setting this to
            // true would print each DoubleValue on its bar.
            this.barSeries7.DataPointLabelStyle.Visible = false;
            this.barSeries7.DataPointStyle.Visible = true;
            // A zero line width draws each bar without an outline.
            this.barSeries7.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0d);
            // 
            // shape5
            // 
            this.shape5.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0d), Telerik.Reporting.Drawing.Unit.Cm(0.7620012760162354d));
            this.shape5.Name = "shape5";
            // An EW line shape draws a horizontal stroke. Its 19.558 cm width spans nearly the
            // whole 19.571 cm panel.
            this.shape5.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape5.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The stroke colour uses the same three RGB bytes as the section title text, so rule
            // and heading match. FromArgb with three components produces an opaque colour.
            this.shape5.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimeEmailTitle
            // 
            this.txtHandlingTimeEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375d), Telerik.Reporting.Drawing.Unit.Inch(0.09166717529296875d));
            this.txtHandlingTimeEmailTitle.Name = "txtHandlingTimeEmailTitle";
            this.txtHandlingTimeEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795029d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtHandlingTimeEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14d);
            this.txtHandlingTimeEmailTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeEmailTitle.Style.Font.Underline = false;
            this.txtHandlingTimeEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The heading is a fixed literal, unlike the description below, which is read from
            // resources.
            this.txtHandlingTimeEmailTitle.Value = "Contacts handling time [Email channel]";
            // 
            // txtHandlingTimeEmailDescription
            // 
            this.txtHandlingTimeEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(1.0001262426376343d));
            this.txtHandlingTimeEmailDescription.Name = "txtHandlingTimeEmailDescription";
            this.txtHandlingTimeEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtHandlingTimeEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            // The description text is read from resources by key, so changing the wording means
            // editing the resource entry rather than this code.
            this.txtHandlingTimeEmailDescription.Value = resources.GetString("txtHandlingTimeEmailDescription.Value");
            // 
            // panelEmailMetric
            // 
            this.panelEmailMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailDescription,
            this.txtEmailTitle,
            this.shape14,
            this.txtEmailTopicTotal,
            this.tblEmailTopic});
            // Starts at 5.1833 in, where panelHandlingTimeEmail ends. Its height of 5.588 cm is
            // 2.2 in, so it ends at 7.3833 in within panelEmail.
            this.panelEmailMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(5.1832580566406246d));
            this.panelEmailMetric.Name = "panelEmailMetric";
            this.panelEmailMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656d), Telerik.Reporting.Drawing.Unit.Cm(5.587997913360596d));
            // 
            // txtEmailDescription
            // 
            this.txtEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683d));
            this.txtEmailDescription.Name = "txtEmailDescription";
            this.txtEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            // The two string literals are joined at compile time into one constant. The text
            // carries span markup with nested font sizes.
            this.txtEmailDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descript" +
                "ion</span></span>";
            // 
            // txtEmailTitle
            // 
            this.txtEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375d), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199d));
            this.txtEmailTitle.Name = "txtEmailTitle";
            this.txtEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795029d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14d);
            this.txtEmailTitle.Style.Font.Strikeout = false;
            this.txtEmailTitle.Style.Font.Underline = false;
            this.txtEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailTitle.Value = "Emails";
            // 
            // shape14
            // 
            this.shape14.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0d), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264d));
            this.shape14.Name = "shape14";
            this.shape14.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape14.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape14.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtEmailTopicTotal
            // 
            this.txtEmailTopicTotal.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(4.064008712768555d));
            this.txtEmailTopicTotal.Name = "txtEmailTopicTotal";
            this.txtEmailTopicTotal.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.937875747680664d), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754d));
            this.txtEmailTopicTotal.Style.Font.Name = "Century Gothic";
            this.txtEmailTopicTotal.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10d);
            this.txtEmailTopicTotal.Value = resources.GetString("txtEmailTopicTotal.Value");
            // 
            // tblEmailTopic
            // 
            this.tblEmailTopic.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailsPerMonth"));
            // Two equal columns: 5.461 + 5.461 = 10.922 cm, which matches the table width set
            // below.
            this.tblEmailTopic.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828d)));
            this.tblEmailTopic.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828d)));
            this.tblEmailTopic.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921d)));
            this.tblEmailTopic.Body.SetCellContent(0, 0, this.textBox91);
            this.tblEmailTopic.Body.SetCellContent(0, 1, this.textBox92);
            // The header items textBox90 and textBox94 become the headers of columns 0 and 1, in
            // the order their groups are added.
            tableGroup12.ReportItem = this.textBox90;
            tableGroup13.ReportItem = this.textBox94;
            this.tblEmailTopic.ColumnGroups.Add(tableGroup12);
            this.tblEmailTopic.ColumnGroups.Add(tableGroup13);
            this.tblEmailTopic.DataSource = null;
            this.tblEmailTopic.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox91,
            this.textBox92,
            this.textBox90,
            this.textBox94});
            this.tblEmailTopic.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869d), Telerik.Reporting.Drawing.Unit.Cm(2.312662363052368d));
            this.tblEmailTopic.Name = "tblEmailTopic";
            // Here the detail group holds the body row directly, with no child group, so it still
            // produces one row per record.
            tableGroup14.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup14.Name = "Detail";
            this.tblEmailTopic.RowGroups.Add(tableGroup14);
            // The height of 1.524 cm is the 0.762 cm body row plus a 0.762 cm header row.
            this.tblEmailTopic.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.922000885009766d), Telerik.Reporting.Drawing.Unit.Cm(1.5239989757537842d));
            this.tblEmailTopic.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailTopic.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailTopic.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailTopic.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailTopic.Style.Font.Name = "Century Gothic";
            this.tblEmailTopic.StyleName = "Normal.TableNormal";
            // 
            // textBox91
            // 
            this.textBox91.KeepTogether = false;
            this.textBox91.Name = "textBox91";
            this.textBox91.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828d), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921d));
            this.textBox91.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox91.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox91.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox91.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox91.Style.Font.Name = "Century Gothic";
            this.textBox91.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox91.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox91.StyleName = "Normal.TableBody";
            this.textBox91.Value = "= Fields.Period";
            // 
            // textBox92
            // 
            this.textBox92.KeepTogether = false;
            this.textBox92.Name = "textBox92";
            this.textBox92.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828d), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921d));
            this.textBox92.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox92.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox92.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox92.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox92.Style.Font.Name = "Century Gothic";
            this.textBox92.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox92.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox92.StyleName = "Normal.TableBody";
            this.textBox92.Value = "= Fields.Value";
            // 
            // panelEmailContactSummary
            // 
            this.panelEmailContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailContactSummaryDescription,
            this.txtEmailContactSummary,
            this.shape28,
            this.tblEmailContactSummary});
            // Starts at 11.7116 in within panelEmail. Its height of 4.8 cm is about 1.89 in, so it
            // ends near 13.60 in.
            this.panelEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0d), Telerik.Reporting.Drawing.Unit.Inch(11.711560249328613d));
            this.panelEmailContactSummary.Name = "panelEmailContactSummary";
            this.panelEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Cm(4.799999713897705d));
            // 
            // txtEmailContactSummaryDescription
            // 
            this.txtEmailContactSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213d), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683d));
            this.txtEmailContactSummaryDescription.Name = "txtEmailContactSummaryDescription";
            this.txtEmailContactSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812d), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059d));
            this.txtEmailContactSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailContactSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9d);
            // This is the same literal as txtEmailDescription, also joined at compile time from
            // two parts.
            this.txtEmailContactSummaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descript" +
                "ion</span></span>";
            // 
            // txtEmailContactSummary
            // 
            this.txtEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375d), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199d));
            this.txtEmailContactSummary.Name = "txtEmailContactSummary";
            this.txtEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795029d), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895d));
            this.txtEmailContactSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailContactSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14d);
            this.txtEmailContactSummary.Style.Font.Strikeout = false;
            this.txtEmailContactSummary.Style.Font.Underline = false;
            this.txtEmailContactSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailContactSummary.Value = "Email contact summary";
            // 
            // shape28
            // 
            this.shape28.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0d), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264d));
            this.shape28.Name = "shape28";
            this.shape28.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape28.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195d), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036d));
            this.shape28.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape28.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailContactSummary
            // 
            this.tblEmailContactSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailContactSummary"));
            // The seven column widths add up to 6.8852 + 2.3065 + 2.3277 + 2.1213 + 2.0 + 2.0482 +
            // 1.7672 = 19.4561 cm, which matches the table width of 19.4559 cm set below to within
            // rounding.
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.8851814270019531d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3064892292022705d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3276555538177490d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1212797164916992d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9999998807907104d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0481548309326172d)));
            this.tblEmailContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7671662569046021d)));
            this.tblEmailContactSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.68262535333633423d)));
            // The cells are placed by column index, not by call order. From left to right the
            // columns hold textBox215, 226, 225, 224, 247, 223 and 248.
            this.tblEmailContactSummary.Body.SetCellContent(0, 0, this.textBox215);
            this.tblEmailContactSummary.Body.SetCellContent(0, 5, this.textBox223);
            this.tblEmailContactSummary.Body.SetCellContent(0, 3, this.textBox224);
            this.tblEmailContactSummary.Body.SetCellContent(0, 2, this.textBox225);
            this.tblEmailContactSummary.Body.SetCellContent(0, 1, this.textBox226);
            this.tblEmailContactSummary.Body.SetCellContent(0, 4, this.textBox247);
            this.tblEmailContactSummary.Body.SetCellContent(0, 6, this.textBox248);
            // Column groups are added in the order 15 to 21, which fixes the headers from left to
            // right as textBox233, 236, 244, 245, 249, 246 and 214. Reordering the Add calls
            // reorders the headers without moving the body cells.
            tableGroup15.ReportItem = this.textBox233;
            tableGroup16.Name = "group3";
            tableGroup16.ReportItem = this.textBox236;
            tableGroup17.Name = "group2";
            tableGroup17.ReportItem = this.textBox244;
            tableGroup18.Name = "group";
            tableGroup18.ReportItem = this.textBox245;
            tableGroup19.Name = "group18";
            tableGroup19.ReportItem = this.textBox249;
            tableGroup20.ReportItem = this.textBox246;
            tableGroup21.Name = "group17";
            tableGroup21.ReportItem = this.textBox214;
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup15);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup16);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup17);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup18);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup19);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup20);
            this.tblEmailContactSummary.ColumnGroups.Add(tableGroup21);
            this.tblEmailContactSummary.DataSource = null;
            // The fourteen entries are the seven body cells plus the seven header items. Each one
            // must appear here for the table to own it.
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
            // With KeepTogether false, the table may break between rows across pages instead of
            // moving whole to the next page.
            this.tblEmailContactSummary.KeepTogether = false;
            // Placed 2.2 cm down, below the title rule at 0.762 cm and the description, which ends
            // at 0.979 + 1.016 = 1.995 cm. Its right edge, 0.0426 + 19.4559 = 19.4985 cm, stays
            // inside the panel width of 19.558 cm.
            this.tblEmailContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0426485575735569d), Telerik.Reporting.Drawing.Unit.Cm(2.200000047683716d));
            this.tblEmailContactSummary.Name = "tblEmailContactSummary";
            this.tblEmailContactSummary.NoDataMessage = "";
            this.tblEmailContactSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblEmailContactSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailContactSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailContactSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11d);
            this.tblEmailContactSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailContactSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // This is the same detail pattern as tblHandlingTimeEmail: the parent Detail group
            // repeats per record, and the child group1 holds the single body row.
            tableGroup23.Name = "group1";
            tableGroup22.ChildGroups.Add(tableGroup23);
            tableGroup22.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup22.Name = "Detail";
            this.tblEmailContactSummary.RowGroups.Add(tableGroup22);
            // The height of 1.4446 cm is the 0.6826 cm body row plus a 0.7620 cm header row.
            this.tblEmailContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.4559268951416d), Telerik.Reporting.Drawing.Unit.Cm(1.4446253776550293d));
            this.tblEmailContactSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            // As with the other tables, the transparent default colour hides every side that is
            // not given its own colour.
            this.tblEmailContactSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
        }
    }
}

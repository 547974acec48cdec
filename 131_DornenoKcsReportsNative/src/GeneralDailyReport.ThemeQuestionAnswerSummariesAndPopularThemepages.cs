/*
 * Sets up, in code, part of a daily report's layout: a themepage-wise employee table, a
 * question-wise employee table whose rows switch between bold question lines and indented answer
 * lines, a panel with a horizontal bar chart of popular themepages, and the start of a social
 * media panel. Every report item it touches is an instance field that must already be constructed,
 * because each one is dereferenced without a check. Table groups, formatting rules and graph parts
 * are locals that live on only through the items they are attached to. The tables and the chart
 * get their rows at run time from bindings on members of the report's data.
 */
#pragma warning disable 1591

namespace Dorneno.Kcs.Reports.Native {
    
    /// <summary>
    /// Daily report for general
    /// </summary>
    public partial class GeneralDailyReport : global::Telerik.Reporting.Report {
        
        /// <summary>
        /// Must run after every field it uses has been constructed. Each collection call here is an
        /// Add or AddRange and nothing is cleared first. Running it a second time on the same
        /// report would therefore append a second set of columns, groups, bindings, rules and items
        /// to each table, chart and panel.
        /// </summary>
        private void InitializeThemeQuestionAnswerSummariesAndPopularThemepages() {
            // The resource manager reads from the resources tied to the GeneralDailyReport type.
            // Only the last statement of the method uses it, to fetch one text value by key.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDailyReport));
            // tableGroup33 to 39 and tableGroup42 become, in that order, the eight column groups
            // of the themepage table, with tableGroup40 and its child 43 as its rows. tableGroup44
            // to 47 and tableGroup41 become the five column groups of the question table, with 49
            // and child 48 as its rows. The number suffixes do not follow column position, so
            // match groups by the Add calls, not by their names.
            Telerik.Reporting.TableGroup tableGroup33 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup38 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup39 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup42 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup40 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup41 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup43 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup44 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup45 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup46 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup47 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup48 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            // formattingRule2 and 3 go on the question table's QuestionAnswer cell,
            // formattingRule4 on its AverageDuration cell and formattingRule5 on its Total cell.
            // The EmployeeName and Percentage cells get no rule.
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule5 = new Telerik.Reporting.Drawing.FormattingRule();
            // graphGroup10 becomes the chart's category group and graphGroup11 its series group,
            // both grouping on the same Title expression. colorPalette10, graphTitle17,
            // numericalScale7 and categoryScale7 are attached to the chart and its axes further
            // down.
            Telerik.Reporting.GraphGroup graphGroup10 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette10 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle17 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale7 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale7 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup11 = new Telerik.Reporting.GraphGroup();
            // FromArgb(176, 21, 19) is an opaque RGB colour. The same three numbers are repeated
            // on every section title and rule line in this method, and no shared value ties them
            // together, so changing the colour means editing each copy.
            this.txtProductWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtProductWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The \' escape is a plain apostrophe, so the title renders as Product wise employee's
            // summary.
            this.txtProductWiseEmployeeSummaryTitle.Value = "Product wise employee\'s summary";
            // The position mixes units: 0.083 in across and 4.898 in (12.441 cm) down. With a 0.2
            // in (0.508 cm) height, the title's bottom edge lands at about 12.949 cm, which is
            // exactly where shape21's line starts. Moving this title therefore means moving the
            // line, the description and the table below by the same amount.
            this.txtThemeWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.082999996840953827D), Telerik.Reporting.Drawing.Unit.Inch(4.8979997634887695D));
            this.txtThemeWiseEmployeeSummaryTitle.Name = "txtThemeWiseEmployeeSummaryTitle";
            this.txtThemeWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtThemeWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtThemeWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtThemeWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtThemeWiseEmployeeSummaryTitle.Value = "Themepage wise employee\'s summary";
            // A horizontal (east-west) rule 19.558 cm wide sits under the themepage title, its top
            // at 12.949 cm where the title's bottom edge ends.
            this.shape21.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(12.949000358581543D));
            this.shape21.Name = "shape21";
            this.shape21.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape21.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape21.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape21.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The description spans 13.187 cm to 14.203 cm (1.016 cm tall). That leaves a 0.042 cm
            // gap above the table, which starts at 14.245 cm.
            this.txtThemeWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.11800000071525574D), Telerik.Reporting.Drawing.Unit.Cm(13.187000274658203D));
            this.txtThemeWiseEmployeeSummaryDescription.Name = "txtThemeWiseEmployeeSummaryDescription";
            this.txtThemeWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtThemeWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtThemeWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The &nbsp; sequences are stored verbatim in the string. They only show as spaces if
            // this item renders its value as HTML.
            this.txtThemeWiseEmployeeSummaryDescription.Value = "Themepage&nbsp;wise&nbsp;employee\'s summary description";
            // The table holds no data of its own. At processing time the binding sets DataSource
            // to the ThemepageWiseEmployeeSummary member of the current data item. The DataSource
            // = null assignment further down only clears the design-time value and leaves the
            // binding in charge.
            this.tblThemeWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ThemepageWiseEmployeeSummary"));
            // Eight body columns whose widths match the cells placed in them: 3.098 + 4.204 +
            // 1.656 + 2.245 + 2.152 + 2.426 + 2.137 + 1.982 = 19.900 cm, the table width set
            // below. Adding or removing a column means changing that total, the cell, its column
            // group and the Items list together.
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0980002880096436D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.203999996185303D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6559998989105225D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.244999885559082D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1519997119903564D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4260001182556152D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1369998455047607D)));
            this.tblThemeWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9819998741149902D)));
            // A single body row 0.683 cm high, the same height as every body cell. The table's
            // 1.445 cm height leaves 0.762 cm for the header row.
            this.tblThemeWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // SetCellContent takes the row index, then the column index, and these calls are not
            // in column order. The resulting layout from left to right is Name, TopicName, Total,
            // DirectHandling, Transfer, CallbackNote, PercentageDirectHandling,
            // AverageCallDuration.
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox158);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox159);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox160);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox161);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox162);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox163);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox164);
            this.tblThemeWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox165);
            // Each column group's ReportItem is the header cell drawn over the body column at the
            // same position. textBox166 to textBox173 head columns 0 to 7 because of the order in
            // which the groups are added below. The group names are reused in the question table,
            // so a name alone does not identify a group across the two tables.
            tableGroup33.ReportItem = this.textBox166;
            tableGroup34.Name = "group3";
            tableGroup34.ReportItem = this.textBox167;
            tableGroup35.Name = "group12";
            tableGroup35.ReportItem = this.textBox168;
            tableGroup36.Name = "group2";
            tableGroup36.ReportItem = this.textBox169;
            tableGroup37.Name = "group";
            tableGroup37.ReportItem = this.textBox170;
            tableGroup38.ReportItem = this.textBox171;
            tableGroup39.Name = "group11";
            tableGroup39.ReportItem = this.textBox172;
            tableGroup42.Name = "group10";
            tableGroup42.ReportItem = this.textBox173;
            // The order of these Add calls fixes which header sits over which column. The eight
            // groups must stay one for one with the eight body columns and the indexes used in
            // SetCellContent.
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup33);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup34);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup35);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup36);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup37);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup38);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup39);
            this.tblThemeWiseEmployeeSummary.ColumnGroups.Add(tableGroup42);
            // When the table runs over a page break, its header row is printed again at the top of
            // each page. KeepTogether = false, set below, lets the table start on the current page
            // and continue on the next instead of being moved whole.
            this.tblThemeWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblThemeWiseEmployeeSummary.DataSource = null;
            // Every body cell and header box must be listed in the table's Items as well as being
            // placed in a cell or group. The sixteen entries here are the eight body cells
            // followed by the eight headers.
            this.tblThemeWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox158,
            this.textBox159,
            this.textBox160,
            this.textBox161,
            this.textBox162,
            this.textBox163,
            this.textBox164,
            this.textBox165,
            this.textBox166,
            this.textBox167,
            this.textBox168,
            this.textBox169,
            this.textBox170,
            this.textBox171,
            this.textBox172,
            this.textBox173});
            this.tblThemeWiseEmployeeSummary.KeepTogether = false;
            // Placed at the left edge of the section, 14.245 cm down, directly under the
            // description box.
            this.tblThemeWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(14.244999885559082D));
            this.tblThemeWiseEmployeeSummary.Name = "tblThemeWiseEmployeeSummary";
            this.tblThemeWiseEmployeeSummary.NoDataMessage = "";
            // The NoData settings style the table's no-data display: a dotted border, firebrick 11
            // pt Century Gothic, centred both ways.
            this.tblThemeWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblThemeWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblThemeWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblThemeWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // tableGroup40 is the detail group. Grouping(null) groups on nothing, so it yields one
            // row per record of the bound list. Its child tableGroup43 is the leaf that carries
            // the single body row.
            tableGroup43.Name = "group1";
            tableGroup40.ChildGroups.Add(tableGroup43);
            tableGroup40.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup40.Name = "Detail";
            this.tblThemeWiseEmployeeSummary.RowGroups.Add(tableGroup40);
            this.tblThemeWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.899999618530273D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            // The table and all its cells share one border scheme: transparent solid borders on
            // every side except a light-gray dotted bottom, which draws a thin rule under each
            // row. Style values set directly here apply over whatever the named Normal.TableNormal
            // and Normal.TableBody styles provide.
            this.tblThemeWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblThemeWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblThemeWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblThemeWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblThemeWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblThemeWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox158.Name = "textBox158";
            this.textBox158.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0980000495910645D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox158.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox158.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox158.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox158.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox158.Style.Font.Name = "Century Gothic";
            // The text columns (Name, TopicName) are left-aligned and get 0.1 in left padding to
            // keep their text off the cell edge. The numeric columns are centred instead.
            this.textBox158.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox158.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox158.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox158.StyleName = "Normal.TableBody";
            // Each cell's value is an expression evaluated against one record of
            // ThemepageWiseEmployeeSummary. The records are expected to expose Name, TopicName,
            // Total, DirectHandling, Transfer, CallbackNote, PercentageDirectHandling and
            // AverageCallDuration.
            this.textBox158.Value = "= Fields.Name";
            this.textBox159.Name = "textBox159";
            this.textBox159.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4260001182556152D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox159.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox159.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox159.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox159.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox159.Style.Font.Name = "Century Gothic";
            this.textBox159.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox159.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox159.StyleName = "Normal.TableBody";
            this.textBox159.Value = "= Fields.CallbackNote";
            this.textBox160.Name = "textBox160";
            this.textBox160.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1519999504089355D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox160.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox160.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox160.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox160.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox160.Style.Font.Name = "Century Gothic";
            this.textBox160.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox160.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox160.StyleName = "Normal.TableBody";
            this.textBox160.Value = "= Fields.Transfer";
            this.textBox161.Name = "textBox161";
            this.textBox161.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.244999885559082D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox161.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox161.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox161.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox161.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox161.Style.Font.Name = "Century Gothic";
            this.textBox161.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox161.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox161.StyleName = "Normal.TableBody";
            this.textBox161.Value = "= Fields.DirectHandling";
            this.textBox162.Name = "textBox162";
            this.textBox162.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.203999996185303D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox162.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox162.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox162.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox162.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox162.Style.Font.Name = "Century Gothic";
            this.textBox162.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox162.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox162.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox162.StyleName = "Normal.TableBody";
            this.textBox162.Value = "= Fields.TopicName";
            this.textBox163.Name = "textBox163";
            this.textBox163.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9819999933242798D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox163.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox163.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox163.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox163.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox163.Style.Font.Name = "Century Gothic";
            this.textBox163.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox163.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox163.StyleName = "Normal.TableBody";
            this.textBox163.Value = "= Fields.AverageCallDuration";
            // "{0:0.00}" always prints two decimals: 33.3333 shows as 33.33 and 7 as 7.00. Only
            // this cell is formatted. AverageCallDuration and the count columns print their values
            // as supplied.
            this.textBox164.Format = "{0:0.00}";
            this.textBox164.Name = "textBox164";
            this.textBox164.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.13700008392334D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox164.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox164.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox164.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox164.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox164.Style.Font.Name = "Century Gothic";
            this.textBox164.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox164.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox164.StyleName = "Normal.TableBody";
            this.textBox164.Value = "= Fields.PercentageDirectHandling";
            this.textBox165.Name = "textBox165";
            this.textBox165.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.656000018119812D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox165.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox165.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox165.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox165.Style.Font.Name = "Century Gothic";
            this.textBox165.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox165.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox165.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox165.StyleName = "Normal.TableBody";
            this.textBox165.Value = "= Fields.Total";
            // The question section follows the same vertical chain as the themepage section. The
            // title at 6.6 in (16.764 cm) plus its 0.508 cm height ends at 17.272 cm, where
            // shape23 sits. The description runs from 17.537 cm to 18.553 cm, and the table starts
            // at 18.569 cm.
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.046999998390674591D), Telerik.Reporting.Drawing.Unit.Inch(6.599999904632568D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Name = "txtQuestionAnswerWiseEmployeeSummaryTitle";
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = "Question wise employee\'s summary";
            this.shape23.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06300000101327896D), Telerik.Reporting.Drawing.Unit.Cm(17.27199935913086D));
            this.shape23.Name = "shape23";
            this.shape23.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape23.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape23.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06300000101327896D), Telerik.Reporting.Drawing.Unit.Cm(17.53700065612793D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Name = "txtQuestionAnswerWiseEmployeeSummaryDescription";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = "Question&nbsp;wise&nbsp;employee\'s summary description";
            // Bound to the QuestionAnswerWiseEmployeeSummary member of the report's data item. As
            // with the themepage table, the later DataSource = null leaves the binding to supply
            // rows at run time.
            this.tblQuestionAnswerWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.QuestionAnswerWiseEmployeeSummary"));
            // Five columns: 3.098 + 10.316 + 1.656 + 2.137 + 2.485 = 19.692 cm, the table width
            // set below. The 10.316 cm second column holds the question or answer text, which the
            // indent rule shifts right on answer rows.
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0980002880096436D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.315999031066895D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.656000018119812D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1369996070861816D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.484999895095825D)));
            this.tblQuestionAnswerWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // The column indexes, not the call order, give the layout from left to right:
            // EmployeeName, QuestionAnswer, Total, Percentage, AverageDuration.
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox177);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox184);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox185);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox186);
            this.tblQuestionAnswerWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox187);
            // Headers textBox188, 189, 190, 194 and 195 sit over columns 0 to 4. tableGroup41,
            // declared among the themepage table's groups, is this table's fifth column group.
            tableGroup44.ReportItem = this.textBox188;
            tableGroup45.Name = "group3";
            tableGroup45.ReportItem = this.textBox189;
            tableGroup46.Name = "group12";
            tableGroup46.ReportItem = this.textBox190;
            tableGroup47.Name = "group11";
            tableGroup47.ReportItem = this.textBox194;
            tableGroup41.Name = "group10";
            tableGroup41.ReportItem = this.textBox195;
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup44);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup45);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup46);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup47);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnGroups.Add(tableGroup41);
            this.tblQuestionAnswerWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = null;
            this.tblQuestionAnswerWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox177,
            this.textBox184,
            this.textBox185,
            this.textBox186,
            this.textBox187,
            this.textBox188,
            this.textBox189,
            this.textBox190,
            this.textBox194,
            this.textBox195});
            this.tblQuestionAnswerWiseEmployeeSummary.KeepTogether = false;
            this.tblQuestionAnswerWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.06300000101327896D), Telerik.Reporting.Drawing.Unit.Cm(18.569000244140625D));
            this.tblQuestionAnswerWiseEmployeeSummary.Name = "tblQuestionAnswerWiseEmployeeSummary";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = "";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionAnswerWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same detail pattern as the themepage table: tableGroup49 with Grouping(null) gives
            // one row per record, and tableGroup48 is the leaf that carries the body row.
            tableGroup48.Name = "group1";
            tableGroup49.ChildGroups.Add(tableGroup48);
            tableGroup49.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup49.Name = "Detail";
            this.tblQuestionAnswerWiseEmployeeSummary.RowGroups.Add(tableGroup49);
            this.tblQuestionAnswerWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.691999435424805D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionAnswerWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionAnswerWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            this.textBox177.Name = "textBox177";
            this.textBox177.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0980000495910645D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox177.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox177.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox177.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox177.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox177.Style.Font.Name = "Century Gothic";
            this.textBox177.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox177.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox177.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox177.StyleName = "Normal.TableBody";
            this.textBox177.Value = "= Fields.EmployeeName";
            // Both rules compare IsQuestion with the strings "True" and "False". A record that
            // matches neither string gets neither rule, so its text stays normal weight with only
            // the 0.1 in base padding.
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule2.Style.Font.Bold = true;
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
            // On answer rows the 0.5 in padding replaces the base 0.1 in left padding, so answer
            // text sits 0.4 in further right than question text. The two filters are mutually
            // exclusive, so at most one of formattingRule2 and formattingRule3 applies to any row.
            formattingRule3.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.5D);
            this.textBox184.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2,
            formattingRule3});
            this.textBox184.Name = "textBox184";
            this.textBox184.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.315999984741211D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox184.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox184.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox184.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox184.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox184.Style.Font.Name = "Century Gothic";
            this.textBox184.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox184.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox184.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox184.StyleName = "Normal.TableBody";
            this.textBox184.Value = "= Fields.QuestionAnswer";
            // formattingRule4 and formattingRule5 repeat the bold-on-question rule as separate
            // objects for the AverageDuration and Total cells. The Percentage cell between them
            // has no rule, so its value stays normal weight on question rows.
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule4.Style.Font.Bold = true;
            this.textBox185.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox185.Name = "textBox185";
            this.textBox185.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.484999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox185.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox185.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox185.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox185.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox185.Style.Font.Name = "Century Gothic";
            this.textBox185.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox185.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox185.StyleName = "Normal.TableBody";
            this.textBox185.Value = "= Fields.AverageDuration";
            // Same two-decimal format as the themepage percentage, for example 12.5 prints as
            // 12.50.
            this.textBox186.Format = "{0:0.00}";
            this.textBox186.Name = "textBox186";
            this.textBox186.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.13700008392334D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox186.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox186.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox186.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox186.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox186.Style.Font.Name = "Century Gothic";
            this.textBox186.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox186.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox186.StyleName = "Normal.TableBody";
            this.textBox186.Value = "= Fields.Percentage";
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule5.Style.Font.Bold = true;
            this.textBox187.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox187.Name = "textBox187";
            this.textBox187.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.656000018119812D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox187.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox187.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox187.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox187.Style.Font.Name = "Century Gothic";
            this.textBox187.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox187.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox187.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox187.StyleName = "Normal.TableBody";
            this.textBox187.Value = "= Fields.Total";
            // The panel holds four items so that they move together. Their Locations below are
            // measured from the panel's top-left corner. The panel itself sits 86.756 in down the
            // section and is 21.59 cm tall.
            this.panelPopularThemepage.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularThemepagesDescription,
            this.txtPopularThemepagesTitle,
            this.shape20,
            this.grphPopularThemepages});
            this.panelPopularThemepage.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.0099999997764825821D), Telerik.Reporting.Drawing.Unit.Inch(86.75599670410156D));
            this.panelPopularThemepage.Name = "panelPopularThemepage";
            this.panelPopularThemepage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(21.59000015258789D));
            // Inside the panel, the title spans 0.211 cm to about 0.719 cm and the rule line
            // starts at 0.762 cm. The description runs from 0.979 cm to 1.995 cm, and the graph
            // begins at exactly 1.995 cm. The graph's 18.54 cm height ends at 20.535 cm, inside
            // the panel's 21.59 cm.
            this.txtPopularThemepagesDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtPopularThemepagesDescription.Name = "txtPopularThemepagesDescription";
            this.txtPopularThemepagesDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtPopularThemepagesDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularThemepagesDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularThemepagesDescription.Value = "Popular Themepages description";
            this.txtPopularThemepagesTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.093999996781349182D), Telerik.Reporting.Drawing.Unit.Inch(0.082999996840953827D));
            this.txtPopularThemepagesTitle.Name = "txtPopularThemepagesTitle";
            this.txtPopularThemepagesTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4749999046325684D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtPopularThemepagesTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularThemepagesTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularThemepagesTitle.Style.Font.Strikeout = false;
            this.txtPopularThemepagesTitle.Style.Font.Underline = false;
            this.txtPopularThemepagesTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularThemepagesTitle.Value = "Popular Themepages";
            this.shape20.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape20.Name = "shape20";
            this.shape20.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape20.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape20.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The chart's records come from the TopPopularThemeItemList member of the report's
            // data item. Every expression below reads only the Title and Count members of those
            // records.
            this.grphPopularThemepages.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularThemeItemList"));
            // The category group makes one category per distinct Title and orders the categories
            // by Count, ascending.
            graphGroup10.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup10.Name = "titleGroup";
            graphGroup10.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularThemepages.CategoryGroups.Add(graphGroup10);
            // The series are grouped by Title, so each title forms its own series, and series
            // colours are drawn from this two-colour palette.
            colorPalette10.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette10.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularThemepages.ColorPalette = colorPalette10;
            // A single Cartesian system whose X axis gets a numerical scale and whose Y axis a
            // category scale. Together with the bar series' X value set to Count below, this lays
            // the bars out horizontally, with titles along the vertical axis and counts along the
            // horizontal one.
            this.grphPopularThemepages.CoordinateSystems.Add(this.cartesianCoordinateSystem10);
            this.grphPopularThemepages.DataSource = null;
            // A zero line width removes the outline around the legend and, below, around the plot
            // area.
            this.grphPopularThemepages.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularThemepages.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.9950000047683716D));
            this.grphPopularThemepages.Name = "grphPopularThemepages";
            this.grphPopularThemepages.NoDataMessage = "";
            this.grphPopularThemepages.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.grphPopularThemepages.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularThemepages.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularThemepages.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularThemepages.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularThemepages.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularThemepages.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularThemepages.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularThemepages.Series.Add(this.barSeries13);
            this.grphPopularThemepages.SeriesGroups.Add(graphGroup11);
            this.grphPopularThemepages.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(18.540000915527344D));
            this.grphPopularThemepages.Style.Font.Name = "Century Gothic";
            this.grphPopularThemepages.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // 10 px of padding on all four sides keeps the plot away from the chart's outer edge.
            this.grphPopularThemepages.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularThemepages.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title is built and added to the chart but hidden with Visible = false, so its
            // "graph1" text never appears.
            graphTitle17.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle17.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle17.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle17.Style.Visible = false;
            graphTitle17.Text = "graph1";
            this.grphPopularThemepages.Titles.Add(graphTitle17);
            // The Name strings given to the coordinate system, axes and series differ from their
            // field names. For example, field graphAxis69 is named "graphAxis59", so anything that
            // finds these items by Name must use the string set here.
            this.cartesianCoordinateSystem10.Name = "cartesianCoordinateSystem7";
            this.cartesianCoordinateSystem10.XAxis = this.graphAxis69;
            this.cartesianCoordinateSystem10.YAxis = this.graphAxis70;
            this.graphAxis69.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.Visible = false;
            this.graphAxis69.Name = "graphAxis59";
            // The X axis carries the numerical scale for Count values. Its major gridlines are 1
            // px light gray and its minor gridlines are hidden.
            this.graphAxis69.Scale = numericalScale7;
            this.graphAxis70.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // MaxSize caps the space the category axis may take, title labels included, at 2.5 in
            // across the chart.
            this.graphAxis70.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis70.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis70.MinorGridLineStyle.Visible = false;
            this.graphAxis70.Name = "graphAxis60";
            this.graphAxis70.Scale = categoryScale7;
            // Categories and series both group on Title, so each category holds data from only its
            // own series. Stacked arrangement therefore draws one single-segment bar per title.
            this.barSeries13.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries13.CategoryGroup = graphGroup10;
            this.barSeries13.CoordinateSystem = this.cartesianCoordinateSystem10;
            // Each bar is labelled with its Count, centred in the bar and in bold.
            this.barSeries13.DataPointLabel = "= (Fields.Count)";
            this.barSeries13.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.Center;
            this.barSeries13.DataPointLabelStyle.Font.Bold = true;
            this.barSeries13.DataPointLabelStyle.Visible = true;
            this.barSeries13.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries13.DataPointStyle.Visible = true;
            // The series' legend entry is hidden, which with one series per title avoids a legend
            // row for every title.
            this.barSeries13.LegendItem.Style.Visible = false;
            this.barSeries13.LegendItem.Value = "= Fields.Title";
            this.barSeries13.Name = "barSeries11";
            graphGroup11.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup11.Name = "titleGroup1";
            // The series group sorts by Count ascending, matching the category group's sort.
            graphGroup11.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries13.SeriesGroup = graphGroup11;
            // X = Count gives each bar its length along the numerical X axis. No Y value is set,
            // since the category axis places the bars.
            this.barSeries13.X = "= (Fields.Count)";
            // Twelve items are placed in the social media panel, and their positions are measured
            // from the panel's top-left corner. The panel sits 42.15 in down the section and is
            // 18.5 cm tall.
            this.socialMediaPanel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalMessagesMade,
            this.tblHandlingTimeSocialMedia,
            this.shape24,
            this.txtHandlingTimeSocialMediaTitle,
            this.txtHandlingTimeSocialMediaDescription,
            this.txtSocialMediaMetricTitle,
            this.tblSocialMediaMetricTable,
            this.txtTotalMessagesMadeSocialMediaMetric,
            this.txtSocialMediaMetricDescription,
            this.shape25,
            this.grphContactHandlingSocialMedia,
            this.graph1});
            this.socialMediaPanel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.0099999997764825821D), Telerik.Reporting.Drawing.Unit.Inch(42.150001525878906D));
            this.socialMediaPanel.Name = "socialMediaPanel";
            this.socialMediaPanel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(18.5D));
            // The text box is 7.382 cm by 0.508 cm, placed 0.238 cm in and 4.069 cm down inside
            // the social media panel.
            this.txtTotalMessagesMade.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(4.068999767303467D));
            this.txtTotalMessagesMade.Name = "txtTotalMessagesMade";
            this.txtTotalMessagesMade.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.3819999694824219D), Telerik.Reporting.Drawing.Unit.Cm(0.5080000162124634D));
            this.txtTotalMessagesMade.Style.Font.Name = "Century Gothic";
            this.txtTotalMessagesMade.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Unlike the other text values in this method, this one is read by key from the
            // GeneralDailyReport resources through the manager created at the top.
            // ResourceManager.GetString returns null when the key is absent, so the key must match
            // an entry in those resources.
            this.txtTotalMessagesMade.Value = resources.GetString("txtTotalMessagesMade.Value");
        }
    }
}

#pragma warning restore 1591

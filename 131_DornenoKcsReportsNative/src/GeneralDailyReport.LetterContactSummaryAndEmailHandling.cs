/*
 * Lays out the letter-channel and email-handling sections of a Telerik daily report by setting
 * properties on report items that are fields of the partial class. It first finishes the
 * per-employee email handling table. It then fills a container panel with three stacked panels: a
 * letter count table beside a pie-style chart, a letter contact summary table, and a letter
 * handling summary table. Each of these nested tables, and the chart, takes its rows from a field
 * of the enclosing data item through a DataSource binding. Each body cell is placed by row and
 * column index.
 */
#pragma warning disable 1591

namespace Dorneno.Kcs.Reports.Native {
    
    
    public partial class GeneralDailyReport : Telerik.Reporting.Report {
        /// <summary>
        /// Only assigns properties and fills child collections; the only objects it creates are
        /// local groups, formatting rules, a graph title and axis scales. Every this.x field it
        /// dereferences must already hold an object, or the first property set on it throws a
        /// NullReferenceException. No data is read here; the '= Fields...' expression strings are
        /// stored as text and only evaluated when the report is processed.
        /// </summary>
        private void InitializeLetterContactSummaryAndEmailHandling() {
            // Reads resources compiled for the GeneralDailyReport type. In this method it is used
            // once, to load the letter count description text by its key.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDailyReport));
            // Clears any directly assigned data source on this table. No binding for it is added
            // in this method.
            this.tblEmployeeEmailHandling.DataSource = null;
            // Every text box the table displays has to be a child in Items. The order of this
            // array is not the column order; placement comes from each item's cell or group
            // assignment. Only textBox222, textBox322, textBox323 and textBox325 get their size,
            // style and value in this method.
            this.tblEmployeeEmailHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox222,
                        this.textBox322,
                        this.textBox323,
                        this.textBox325,
                        this.textBox327,
                        this.textBox324,
                        this.textBox328,
                        this.textBox329});
            // With KeepTogether false, the table may break across a page boundary instead of being
            // pushed whole onto the next page when it does not fit.
            this.tblEmployeeEmailHandling.KeepTogether = false;
            // Location is relative to the item that contains the table: about 0.153 cm from its
            // left edge and 24.753 cm down.
            this.tblEmployeeEmailHandling.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.15299999713897705), Telerik.Reporting.Drawing.Unit.Cm(24.753000259399414));
            this.tblEmployeeEmailHandling.Name = "tblEmployeeEmailHandling";
            this.tblEmployeeEmailHandling.NoDataMessage = "";
            // NoDataStyle controls how the table draws its no-data message when its source yields
            // no rows: a solid border, Firebrick colour, 11 pt Century Gothic, centred both ways.
            // The same block is repeated for the letter contact table and for the letter chart
            // further down.
            this.tblEmployeeEmailHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeEmailHandling.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmployeeEmailHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmployeeEmailHandling.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmployeeEmailHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmployeeEmailHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Builds the row hierarchy. The outer group's Grouping has a null expression, which
            // makes it the detail group, so its row repeats once per data record. group1 is added
            // as its only child. The order of these statements does not matter, because each one
            // mutates the same two group objects before rendering.
            Telerik.Reporting.TableGroup tableGroup90 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup91 = new Telerik.Reporting.TableGroup();
            tableGroup90.ChildGroups.Add(tableGroup91);
            tableGroup91.Name = "group1";
            this.tblEmployeeEmailHandling.RowGroups.Add(tableGroup90);
            tableGroup90.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup90.Name = "Detail";
            // The width of 19.251 cm equals the widths of the four text boxes set below: 5.763 +
            // 4.8 + 4.804 + 3.884 = 19.251. The height of 1.445 cm is only the layout size; the
            // rendered table grows with the number of detail records.
            this.tblEmployeeEmailHandling.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.250999450683594), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874));
            // The default border is transparent with style None, and only the bottom edge is
            // overridden to solid LightGray, so just a bottom rule is drawn. Each cell below
            // repeats the same four settings, which gives every row a light grey underline.
            this.tblEmployeeEmailHandling.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmployeeEmailHandling.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmployeeEmailHandling.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmployeeEmailHandling.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmployeeEmailHandling.Style.Font.Name = "Century Gothic";
            this.tblEmployeeEmailHandling.StyleName = "Normal.TableNormal";
            // The rule's filter is evaluated row by row. When Fields.IsTotal compares equal to the
            // string 'True', the rule's Bold font is applied over the cell's normal style;
            // otherwise the cell keeps its regular weight.
            Telerik.Reporting.Drawing.FormattingRule formattingRule55 = new Telerik.Reporting.Drawing.FormattingRule();
            formattingRule55.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule55.Style.Font.Bold = true;
            // formattingRule55 is attached to both textBox222 and textBox322. Editing that one
            // rule object therefore changes both cells, while textBox323 and textBox325 keep their
            // own rule objects.
            this.textBox222.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule55});
            this.textBox222.Name = "textBox222";
            // This cell is 5.763 cm by 0.683 cm, the widest of the four. A left padding of 0.1 in
            // (0.254 cm) keeps the left-aligned text off the cell's edge.
            this.textBox222.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.763000011444092), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923));
            this.textBox222.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox222.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox222.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox222.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox222.Style.Font.Name = "Century Gothic";
            this.textBox222.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox222.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox222.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox222.StyleName = "Normal.TableBody";
            // A value starting with '=' is an expression evaluated for each record, so this cell
            // shows that record's EmployeeName field.
            this.textBox222.Value = "= Fields.EmployeeName";
            // This reuses the same rule object as textBox222, so the first two cells of a matching
            // row turn bold together.
            this.textBox322.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule55});
            this.textBox322.Name = "textBox322";
            // At 4.8 cm it is the second-widest cell. Its style block copies textBox222's block
            // exactly, including the 0.1 in left padding and left alignment.
            this.textBox322.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.800000190734863), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923));
            this.textBox322.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox322.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox322.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox322.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox322.Style.Font.Name = "Century Gothic";
            this.textBox322.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox322.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox322.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox322.StyleName = "Normal.TableBody";
            this.textBox322.Value = "= Fields.HandlingPerSecond";
            // This is a separate rule object, but it has the same filter and Bold setting as
            // formattingRule55, so textBox323 turns bold on exactly the same rows.
            Telerik.Reporting.Drawing.FormattingRule formattingRule57 = new Telerik.Reporting.Drawing.FormattingRule();
            formattingRule57.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule57.Style.Font.Bold = true;
            this.textBox323.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule57});
            this.textBox323.Name = "textBox323";
            this.textBox323.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.803999900817871), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923));
            this.textBox323.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox323.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox323.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox323.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox323.Style.Font.Name = "Century Gothic";
            this.textBox323.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox323.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox323.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox323.StyleName = "Normal.TableBody";
            this.textBox323.Value = "= Fields.HandlingPerHour";
            // formattingRule58 is a third copy of the IsTotal bold rule. It is used only by
            // textBox325.
            Telerik.Reporting.Drawing.FormattingRule formattingRule58 = new Telerik.Reporting.Drawing.FormattingRule();
            formattingRule58.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule58.Style.Font.Bold = true;
            this.textBox325.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule58});
            // Unlike the three cells before it, this one sets neither BorderStyle.Default nor
            // TextAlign, so those two come from its style name and the item defaults. Its width of
            // 3.884 cm is the final part of the 19.251 cm table width.
            this.textBox325.Name = "textBox325";
            this.textBox325.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.884000062942505), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923));
            this.textBox325.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox325.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox325.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox325.Style.Font.Name = "Century Gothic";
            this.textBox325.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox325.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox325.StyleName = "Normal.TableBody";
            this.textBox325.Value = "= Fields.HandledEmailCount";
            // panel1 holds the three letter sections, so they move as one block. The Location
            // values given to them below are relative to panel1, not to the report.
            this.panel1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.panelContactHandlingLetter,
                        this.panelLetterContactSummary,
                        this.panelLetterHandlingSummary});
            // The location is in inches while the size is in centimetres; each Unit carries its
            // own unit type, so mixing them is allowed. 29.315 in down is about 74.46 cm.
            this.panel1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.02500000037252903D), Telerik.Reporting.Drawing.Unit.Inch(29.315000534057617D));
            this.panel1.Name = "panel1";
            // 19.5 cm tall. The child panels start at 0.083, 3.465 and 5.709 in (about 0.211,
            // 8.801 and 14.501 cm) and are 7.9, 4.8 and 4.4 cm tall, so the last one ends near
            // 18.901 cm, inside panel1.
            this.panel1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.836000442504883), Telerik.Reporting.Drawing.Unit.Cm(19.5D));
            // Layout inside this panel: the title at the top, a line at 0.762 cm, the description
            // from 1 cm, then the table on the left (x 0.238 cm) and the chart on the right (x
            // 11.445 cm), both starting about 2.2 to 2.3 cm down.
            this.panelContactHandlingLetter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.tblLetterCount,
                        this.shape15,
                        this.txtLetterCountTableTitle,
                        this.txtLetterCountTableDescription,
                        this.graphLetterCount});
            this.panelContactHandlingLetter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.004999999888241291D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.panelContactHandlingLetter.Name = "panelContactHandlingLetter";
            this.panelContactHandlingLetter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812), Telerik.Reporting.Drawing.Unit.Cm(7.900000095367432));
            // Bindings are applied when the report is processed. DataSource is set from the
            // LetterCountForTable field of the current data item, so the null DataSource assigned
            // further down does not leave this table empty at run time.
            this.tblLetterCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterCountForTable"));
            // Three body columns: 3.466 + 3.347 + 2.931 = 9.744 cm, which matches the table width
            // set below. Each body text box is sized to the width of its column.
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.4660003185272217D)));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3469998836517334D)));
            this.tblLetterCount.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9310004711151123D)));
            // One body row, 0.683 cm tall. SetCellContent(row, column, item) puts the received,
            // handled and pending totals into columns 0, 1 and 2.
            this.tblLetterCount.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            this.tblLetterCount.Body.SetCellContent(0, 0, this.textBox96);
            this.tblLetterCount.Body.SetCellContent(0, 1, this.textBox98);
            this.tblLetterCount.Body.SetCellContent(0, 2, this.textBox99);
            // These column groups have no Grouping, so each one is static and maps to one body
            // column in the order it is added to ColumnGroups. Each group's ReportItem is the
            // header cell drawn above that column: textBox100 heads column 0, textBox101 column 1,
            // and textBox315 column 2.
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            tableGroup1.ReportItem = this.textBox100;
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            tableGroup2.ReportItem = this.textBox101;
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            tableGroup3.Name = "group27";
            tableGroup3.ReportItem = this.textBox315;
            this.tblLetterCount.ColumnGroups.Add(tableGroup1);
            this.tblLetterCount.ColumnGroups.Add(tableGroup2);
            this.tblLetterCount.ColumnGroups.Add(tableGroup3);
            this.tblLetterCount.DataSource = null;
            this.tblLetterCount.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox96,
                        this.textBox98,
                        this.textBox99,
                        this.textBox100,
                        this.textBox101,
                        this.textBox315});
            this.tblLetterCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(2.322999954223633D));
            this.tblLetterCount.Name = "tblLetterCount";
            // Same detail-group pattern as the employee table: a null Grouping repeats the single
            // body row once for each record in the bound collection.
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            tableGroup4.ChildGroups.Add(tableGroup5);
            tableGroup5.Name = "group1";
            this.tblLetterCount.RowGroups.Add(tableGroup4);
            tableGroup4.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup4.Name = "Detail";
            this.tblLetterCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.744000434875488D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblLetterCount.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterCount.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterCount.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterCount.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblLetterCount.Style.Font.Name = "Century Gothic";
            this.tblLetterCount.StyleName = "Normal.TableNormal";
            // The three body cells of this table are centred and have no left padding, unlike the
            // employee table cells. Each width matches its column to within float rounding.
            this.textBox96.Name = "textBox96";
            this.textBox96.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4660000801086426D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox96.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox96.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox96.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox96.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox96.Style.Font.Name = "Century Gothic";
            this.textBox96.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox96.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox96.StyleName = "Normal.TableBody";
            this.textBox96.Value = "= Fields.TotalReceived";
            this.textBox98.Name = "textBox98";
            this.textBox98.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3469998836517334D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox98.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox98.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox98.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox98.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox98.Style.Font.Name = "Century Gothic";
            this.textBox98.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox98.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox98.StyleName = "Normal.TableBody";
            this.textBox98.Value = "= Fields.TotalHandled";
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.930999994277954D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox99.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox99.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox99.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox99.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox99.Style.Font.Name = "Century Gothic";
            this.textBox99.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox99.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox99.StyleName = "Normal.TableBody";
            this.textBox99.Value = "= Fields.TotalPending";
            this.shape15.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape15.Name = "shape15";
            this.shape15.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape15.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape15.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape15.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The title is 14 pt and bottom-aligned in a box 0.2 in tall starting 0.092 in down,
            // so its baseline lands near 0.292 in, just above the line at 0.762 cm (0.3 in).
            this.txtLetterCountTableTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.09200000017881393D));
            this.txtLetterCountTableTitle.Name = "txtLetterCountTableTitle";
            this.txtLetterCountTableTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtLetterCountTableTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterCountTableTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterCountTableTitle.Style.Font.Strikeout = false;
            this.txtLetterCountTableTitle.Style.Font.Underline = false;
            this.txtLetterCountTableTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterCountTableTitle.Value = "Contacts handling time [Letter channel]";
            this.txtLetterCountTableDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.txtLetterCountTableDescription.Name = "txtLetterCountTableDescription";
            this.txtLetterCountTableDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtLetterCountTableDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterCountTableDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Unlike the other two description boxes, which hold inline strings, this text is
            // loaded from the resource manager under the key
            // 'txtLetterCountTableDescription.Value'. ResourceManager.GetString returns null when
            // the key is not present.
            this.txtLetterCountTableDescription.Value = resources.GetString("txtLetterCountTableDescription.Value");
            // The chart is bound to LetterCountForChart, a different field from the table's
            // LetterCountForTable. The table and the chart can therefore receive collections of
            // different shape.
            this.graphLetterCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterCountForChart"));
            // The category group has no Grouping, so all records fall into a single category. The
            // data is split only by the series group defined below.
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            graphGroup3.Name = "ctgGrpPhoneStatus";
            this.graphLetterCount.CategoryGroups.Add(graphGroup3);
            // A polar coordinate system combined with a Stacked100 bar series is how this graph
            // draws pie slices. The angular axis uses a numerical scale for the values, and the
            // radial axis uses a category scale for the single category.
            this.graphLetterCount.CoordinateSystems.Add(this.polarCoordinateSystem13);
            this.graphLetterCount.DataSource = null;
            this.graphLetterCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.graphLetterCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.graphLetterCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(11.444999694824219D), Telerik.Reporting.Drawing.Unit.Cm(2.200000047683716D));
            this.graphLetterCount.Name = "graphLetterCount";
            this.graphLetterCount.NoDataMessage = "";
            this.graphLetterCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.graphLetterCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.graphLetterCount.NoDataStyle.Font.Name = "Century Gothic";
            this.graphLetterCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.graphLetterCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.graphLetterCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.graphLetterCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphLetterCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.graphLetterCount.Series.Add(this.barSeries5);
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            // Creates one series per distinct Fields.Value. Each series fills Total divided by the
            // sum of all Totals of the circle. For example, Totals of 30 and 10 for two Values
            // give slices of 75% and 25%.
            graphGroup4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            graphGroup4.Name = "srsGrpPhoneStatus";
            this.graphLetterCount.SeriesGroups.Add(graphGroup4);
            this.graphLetterCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.583000183105469D), Telerik.Reporting.Drawing.Unit.Cm(4.888999938964844D));
            this.graphLetterCount.Style.Font.Name = "Century Gothic";
            this.graphLetterCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // 10 px of padding on every side keeps the plot and legend away from the chart's 7.583
            // by 4.889 cm bounding box.
            this.graphLetterCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graphLetterCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // A title object is added to the chart, but Style.Visible is false, so its text
            // 'graph2' is never drawn.
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle3.Style.Visible = false;
            graphTitle3.Text = "graph2";
            this.graphLetterCount.Titles.Add(graphTitle3);
            // The Name strings differ from the field names: the coordinate system is named
            // 'polarCoordinateSystem7', and the angular and radial axes are 'GraphAxis2' and
            // 'GraphAxis1'. Anything that looks these items up by name must use those strings.
            this.polarCoordinateSystem13.AngularAxis = this.graphAxis19;
            this.polarCoordinateSystem13.Name = "polarCoordinateSystem7";
            this.polarCoordinateSystem13.RadialAxis = this.graphAxis20;
            this.graphAxis19.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis19.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis19.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis19.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis19.MinorGridLineStyle.Visible = false;
            this.graphAxis19.Name = "GraphAxis2";
            // The angular axis gets a numerical scale so that the Totals can be summed into a full
            // circle. The axis itself is hidden, and so are its minor grid lines.
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            this.graphAxis19.Scale = numericalScale1;
            this.graphAxis19.Style.Visible = false;
            this.graphAxis20.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis20.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis20.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis20.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis20.MinorGridLineStyle.Visible = false;
            this.graphAxis20.Name = "GraphAxis1";
            // A SpacingSlotCount of 0 reserves no spacing slots on the radial category scale. This
            // axis is hidden as well.
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            categoryScale1.SpacingSlotCount = 0D;
            this.graphAxis20.Scale = categoryScale1;
            this.graphAxis20.Style.Visible = false;
            // Stacked100 rescales the stacked series so that together they fill 100% of the
            // angular axis. With one category, the result is a full circle divided by each series'
            // share.
            this.barSeries5.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries5.CategoryGroup = graphGroup3;
            this.barSeries5.CoordinateSystem = this.polarCoordinateSystem13;
            // The label on each slice shows the raw Total rather than the percentage. The legend
            // entry for each series shows its Value, the same field the series group splits on.
            this.barSeries5.DataPointLabel = "= Fields.Total";
            this.barSeries5.LegendItem.Value = "= Fields.Value";
            this.barSeries5.SeriesGroup = graphGroup4;
            // For this polar bar series, X is the angular value, so Fields.Total sets each slice's
            // size before the 100% scaling is applied.
            this.barSeries5.X = "= Fields.Total";
            // Same layout as the letter count panel: the title at the top, the line at 0.762 cm,
            // the description from 0.979 cm, and the table at 2.2 cm. This panel has no chart.
            this.panelLetterContactSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtLetterContactSumaryDescription,
                        this.txtLetterContactSummaryTitle,
                        this.shape35,
                        this.tblLetterContactSummary});
            // 3.465 in is about 8.801 cm, which is roughly 0.69 cm below the end of the first
            // panel (0.211 + 7.9 = 8.111 cm).
            this.panelLetterContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.017000000923871994D), Telerik.Reporting.Drawing.Unit.Inch(3.4649999141693115D));
            this.panelLetterContactSummary.Name = "panelLetterContactSummary";
            this.panelLetterContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.800000190734863D));
            this.txtLetterContactSumaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtLetterContactSumaryDescription.Name = "txtLetterContactSumaryDescription";
            this.txtLetterContactSumaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtLetterContactSumaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterContactSumaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The description is an inline literal split across two string parts, rather than a
            // resource lookup like the letter count description.
            this.txtLetterContactSumaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Letter section descrip" +
                "tion</span></span>";
            this.txtLetterContactSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.txtLetterContactSummaryTitle.Name = "txtLetterContactSummaryTitle";
            this.txtLetterContactSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtLetterContactSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterContactSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterContactSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterContactSummaryTitle.Style.Font.Underline = false;
            this.txtLetterContactSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtLetterContactSummaryTitle.Value = "Letter contact summary";
            this.shape35.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape35.Name = "shape35";
            this.shape35.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape35.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape35.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape35.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // Rows come from the LetterContactSummary field of the current data item, applied as
            // the table is processed.
            this.tblLetterContactSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterContactSummary"));
            // Six columns: 4.345 + 3.068 + 3.01 + 3.058 + 2.768 + 3.079 = 19.328 cm, which matches
            // the table width set below.
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.34499979019165D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.067999839782715D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.009999990463257D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.057999849319458D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.7679998874664307D)));
            this.tblLetterContactSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.0789999961853027D)));
            this.tblLetterContactSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // The calls are not made in column order; the column index decides where each cell
            // goes. From left to right the cells show TotalSession, Column1, Column2, Column3,
            // Column4 and Column5 (textBox338, 341, 340, 343, 339, 344). Each box's width matches
            // its column; for example, textBox339 is 2.768 cm and sits in column 4, which is also
            // 2.768 cm wide.
            this.tblLetterContactSummary.Body.SetCellContent(0, 0, this.textBox338);
            this.tblLetterContactSummary.Body.SetCellContent(0, 4, this.textBox339);
            this.tblLetterContactSummary.Body.SetCellContent(0, 2, this.textBox340);
            this.tblLetterContactSummary.Body.SetCellContent(0, 1, this.textBox341);
            this.tblLetterContactSummary.Body.SetCellContent(0, 3, this.textBox343);
            this.tblLetterContactSummary.Body.SetCellContent(0, 5, this.textBox344);
            // Six static header groups head columns 0 to 5 in the order they are added below:
            // textBox345, 347, 348, 349, 350 and 351. The Name strings set on four of the groups
            // play no part in that order.
            Telerik.Reporting.TableGroup tableGroup50 = new Telerik.Reporting.TableGroup();
            tableGroup50.ReportItem = this.textBox345;
            Telerik.Reporting.TableGroup tableGroup51 = new Telerik.Reporting.TableGroup();
            tableGroup51.Name = "group2";
            tableGroup51.ReportItem = this.textBox347;
            Telerik.Reporting.TableGroup tableGroup52 = new Telerik.Reporting.TableGroup();
            tableGroup52.Name = "group";
            tableGroup52.ReportItem = this.textBox348;
            Telerik.Reporting.TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
            tableGroup53.Name = "group18";
            tableGroup53.ReportItem = this.textBox349;
            Telerik.Reporting.TableGroup tableGroup54 = new Telerik.Reporting.TableGroup();
            tableGroup54.ReportItem = this.textBox350;
            Telerik.Reporting.TableGroup tableGroup55 = new Telerik.Reporting.TableGroup();
            tableGroup55.Name = "group17";
            tableGroup55.ReportItem = this.textBox351;
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup50);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup51);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup52);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup53);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup54);
            this.tblLetterContactSummary.ColumnGroups.Add(tableGroup55);
            this.tblLetterContactSummary.DataSource = null;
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
            // Like the employee table, this table may split across pages instead of being moved
            // whole onto the next page.
            this.tblLetterContactSummary.KeepTogether = false;
            // At x 0.043 cm and 19.328 cm wide, the table ends at about 19.371 cm, inside the
            // panel's 19.558 cm width.
            this.tblLetterContactSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.0430000014603138D), Telerik.Reporting.Drawing.Unit.Cm(2.200000047683716D));
            this.tblLetterContactSummary.Name = "tblLetterContactSummary";
            this.tblLetterContactSummary.NoDataMessage = "";
            this.tblLetterContactSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterContactSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblLetterContactSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblLetterContactSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblLetterContactSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblLetterContactSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Detail group with a null Grouping and a nested group1, the same pattern as the other
            // tables: one body row per record.
            Telerik.Reporting.TableGroup tableGroup56 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup57 = new Telerik.Reporting.TableGroup();
            tableGroup56.ChildGroups.Add(tableGroup57);
            tableGroup57.Name = "group1";
            this.tblLetterContactSummary.RowGroups.Add(tableGroup56);
            tableGroup56.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup56.Name = "Detail";
            this.tblLetterContactSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.327999114990234D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblLetterContactSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblLetterContactSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblLetterContactSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblLetterContactSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblLetterContactSummary.Style.Font.Name = "Century Gothic";
            this.tblLetterContactSummary.StyleName = "Normal.TableNormal";
            // This is the only cell in this table with a 0.1 in left padding; it is still centred.
            this.textBox338.Name = "textBox338";
            this.textBox338.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.34499979019165D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox338.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox338.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox338.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox338.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox338.Style.Font.Name = "Century Gothic";
            this.textBox338.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox338.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox338.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox338.StyleName = "Normal.TableBody";
            this.textBox338.Value = "= Fields.TotalSession";
            this.textBox339.Name = "textBox339";
            this.textBox339.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7679998874664307D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox339.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox339.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox339.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox339.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox339.Style.Font.Name = "Century Gothic";
            this.textBox339.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox339.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox339.StyleName = "Normal.TableBody";
            this.textBox339.Value = "= Fields.Column4";
            this.textBox340.Name = "textBox340";
            this.textBox340.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.009999990463257D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox340.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox340.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox340.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox340.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox340.Style.Font.Name = "Century Gothic";
            this.textBox340.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox340.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox340.StyleName = "Normal.TableBody";
            this.textBox340.Value = "= Fields.Column2";
            this.textBox341.Name = "textBox341";
            this.textBox341.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.068000078201294D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox341.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox341.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox341.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox341.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox341.Style.Font.Name = "Century Gothic";
            this.textBox341.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox341.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox341.StyleName = "Normal.TableBody";
            this.textBox341.Value = "= Fields.Column1";
            this.textBox343.Name = "textBox343";
            this.textBox343.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.058000087738037D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox343.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox343.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox343.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox343.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox343.Style.Font.Name = "Century Gothic";
            this.textBox343.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox343.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox343.StyleName = "Normal.TableBody";
            this.textBox343.Value = "= Fields.Column3";
            this.textBox344.Name = "textBox344";
            this.textBox344.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0789999961853027D), Telerik.Reporting.Drawing.Unit.Cm(0.6830000281333923D));
            this.textBox344.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox344.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox344.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox344.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox344.Style.Font.Name = "Century Gothic";
            this.textBox344.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox344.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox344.StyleName = "Normal.TableBody";
            this.textBox344.Value = "= Fields.Column5";
            // The third section reuses the second section's layout: description, title, line at
            // 0.762 cm, and a table bound to its own field.
            this.panelLetterHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtLetterHandlingSummaryDescription,
                        this.txtLetterHandlingSummaryTitle,
                        this.shape36,
                        this.tblLetterHandlingSummary});
            // 5.709 in is about 14.501 cm, so this panel starts roughly 0.9 cm below the second
            // panel's end (8.801 + 4.8 = 13.601 cm).
            this.panelLetterHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.032999999821186066D), Telerik.Reporting.Drawing.Unit.Inch(5.709000110626221D));
            this.panelLetterHandlingSummary.Name = "panelLetterHandlingSummary";
            this.panelLetterHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.618999481201172D), Telerik.Reporting.Drawing.Unit.Cm(4.400000095367432D));
            this.txtLetterHandlingSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtLetterHandlingSummaryDescription.Name = "txtLetterHandlingSummaryDescription";
            this.txtLetterHandlingSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtLetterHandlingSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtLetterHandlingSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtLetterHandlingSummaryDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descrip" +
                "tion</span></span>";
            this.txtLetterHandlingSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.txtLetterHandlingSummaryTitle.Name = "txtLetterHandlingSummaryTitle";
            this.txtLetterHandlingSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtLetterHandlingSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtLetterHandlingSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtLetterHandlingSummaryTitle.Style.Font.Strikeout = false;
            this.txtLetterHandlingSummaryTitle.Style.Font.Underline = false;
            this.txtLetterHandlingSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The title, like the other two, is 14 pt, bottom-aligned, and uses the same ARGB
            // colour as the line beneath it.
            this.txtLetterHandlingSummaryTitle.Value = "Letter handling summary";
            this.shape36.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape36.Name = "shape36";
            this.shape36.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape36.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            this.shape36.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape36.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // Rows come from the LetterHandlingSummary field of the current data item, applied as
            // the report is processed.
            this.tblLetterHandlingSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.LetterHandlingSummary"));
            // Seven columns totalling 4.9 + 2.585 + 2.239 + 2.286 + 2.282 + 2.307 + 2.37 = 18.969
            // cm, with a wider first column followed by six of roughly 2.2 to 2.6 cm.
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.899999618530273D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.5849997997283936D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.239000082015991D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2860000133514404D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2820000648498535D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.306999921798706D)));
            this.tblLetterHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.369999885559082D)));
            // One body row of 0.683 cm, the same height as the body rows of the other tables in
            // this method.
            this.tblLetterHandlingSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D)));
            // Cells are again placed by index, not by call order: columns 0 to 6 hold textBox353,
            // 357, 356, 355, 354, 359 and 358. For columns 1 to 4 the box numbers fall as the
            // index rises, so a change to one column means finding its box by index.
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 0, this.textBox353);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 4, this.textBox354);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 3, this.textBox355);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 2, this.textBox356);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 1, this.textBox357);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 6, this.textBox358);
            this.tblLetterHandlingSummary.Body.SetCellContent(0, 5, this.textBox359);
        }
    }
}

#pragma warning restore 1591

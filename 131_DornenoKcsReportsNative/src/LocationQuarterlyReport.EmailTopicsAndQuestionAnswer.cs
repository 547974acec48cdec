/*
 * Lays out two sections of a Telerik report: an email block and a contacts block. The email block
 * holds a heading, a rule line, description text, a hidden chart and a crosstab. The contacts
 * block holds three crosstabs (per question, per answer and per role) plus a question-answer
 * detail table. InitializeEmailTopicsAndQuestionAnswer only sets properties on items the class
 * already holds as fields and wires them into panels, tables and groups; the only objects it
 * creates are local groups, a chart title and formatting rules. The crosstabs share one shape: a
 * Period grouping on one axis and a Location grouping on the other, a single body cell bound to
 * Fields.Value, and a literal corner caption. Longer captions come from the resources embedded for
 * the report type, and the rest are literal strings.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Builds the report's items through InitializeComponent, so an instance is laid out as
        /// soon as construction returns. The constructor takes no arguments and does nothing else,
        /// which keeps it usable wherever a parameterless constructor is required.
        /// </summary>
        public LocationQuarterlyReport()
        {
            //
            // Required for telerik Reporting designer support
            //
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets size, position, font, border, data binding and grouping for the email and contacts
        /// items, and attaches them to their panels and tables. It reads fields of this class with
        /// no null checks, so every field it touches must already be created. If one is still null,
        /// the first access throws NullReferenceException and every setting after that point is
        /// skipped. It returns nothing and keeps no state beyond the locals declared at its top.
        /// </summary>
        private void InitializeEmailTopicsAndQuestionAnswer()
        {
            // Reads resources embedded for the LocationQuarterlyReport type. The GetString calls
            // below fetch the longer captions by keys such as "txtEmailTopicTotal.Value". A key
            // that is not present returns null instead of throwing, so renaming a text box without
            // renaming its resource key changes what that box is given.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationQuarterlyReport));
			// Local helper objects: a chart title, table groups and two conditional formatting
			// rules. Each exists only inside this method and affects output only through the item
			// it is added to further down. Deleting the line that attaches one therefore removes
			// its effect entirely, even though the object is still created.
			Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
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
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            // BorderStyle.Default of None applies to every edge, and BorderStyle.Bottom then
            // overrides just the bottom edge to Solid. With a Transparent default colour and no
            // bottom colour set on the table itself, how visible that edge is depends on the named
            // style. StyleName links the table to the "Normal.TableNormal" style, next to the
            // explicit values set on these lines.
            this.tblHandlingTimeEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeEmail.StyleName = "Normal.TableNormal";
            // textBox24 binds to Fields.Location and sets the cell pattern that textBox42,
            // textBox44 and textBox45 repeat: text centred both ways, no border except a solid
            // light-gray bottom edge, Century Gothic, and "Normal.TableBody" style. All four boxes
            // share the same 0.6826 cm height, so changing one height without the others gives
            // uneven cells.
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.356196880340576D), Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491333D));
            this.textBox24.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox24.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox24.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox24.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox24.Style.Font.Name = "Century Gothic";
            this.textBox24.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox24.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox24.StyleName = "Normal.TableBody";
            this.textBox24.Value = "= Fields.Location";
            // textBox42 shows Fields.Total. At 4.171 cm it is slightly narrower than textBox24
            // (4.356 cm) and the two boxes after it (4.354 cm each), so the widths of these boxes
            // do not all agree.
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.1710586547851562D), Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491333D));
            this.textBox42.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox42.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox42.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox42.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox42.Style.Font.Name = "Century Gothic";
            this.textBox42.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox42.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox42.StyleName = "Normal.TableBody";
            this.textBox42.Value = "= Fields.Total";
            // textBox44 is bound to Fields.Total2, and textBox45 below is bound to Fields.Total1.
            // Apart from their Value expressions the two boxes are identical, down to their 4.3539
            // cm width. Which total appears in which box is decided only by those expressions.
            this.textBox44.Name = "textBox44";
            this.textBox44.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3538513183593751D), Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491333D));
            this.textBox44.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox44.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox44.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox44.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox44.Style.Font.Name = "Century Gothic";
            this.textBox44.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox44.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox44.StyleName = "Normal.TableBody";
            this.textBox44.Value = "= Fields.Total2";
            this.textBox45.Name = "textBox45";
            this.textBox45.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3538513183593751D), Telerik.Reporting.Drawing.Unit.Cm(0.68262559175491333D));
            this.textBox45.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox45.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox45.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox45.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox45.Style.Font.Name = "Century Gothic";
            this.textBox45.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox45.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox45.StyleName = "Normal.TableBody";
            this.textBox45.Value = "= Fields.Total1";
            // The email panel gets six children. Their Location values are measured from the
            // panel's own top-left corner, not from the page, so moving the panel moves all six
            // together and keeps their spacing.
            this.panelEmailMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailDescription,
            this.txtEmailTitle,
            this.shape14,
            this.txtEmailTopicTotal,
            this.grphEmailMetric,
            this.tblEmailTopic});
            // Units are mixed freely. The panel is placed in inches, about 7.97 in down its
            // container, while its size is given in centimetres: 19.571 cm is about 7.705 in wide.
            this.panelEmailMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.020793914794921875D), Telerik.Reporting.Drawing.Unit.Inch(7.9708657264709473D));
            this.panelEmailMetric.Name = "panelEmailMetric";
            // The 11.176 cm height covers the lowest child. The chart starts at 4.318 cm and is
            // 6.604 cm tall, so it ends at 10.922 cm, about 0.25 cm above the panel's bottom edge.
            // Moving the chart down more than that would push it past the panel's set height.
            this.panelEmailMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(11.176002502441406D));
            // The description sits at 0.979 cm, just under the rule line at 0.762 cm, and spans
            // 19.05 cm of the panel's 19.571 cm width. The contacts panel repeats the same offsets
            // for its own description.
            this.txtEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtEmailDescription.Name = "txtEmailDescription";
            this.txtEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The value is HTML markup: an outer span at 13px wraps an inner span at 9pt, and the
            // inner size matches the 9 pt Font.Size set just above. The text is a fixed literal,
            // not an expression, so it never changes with the data.
            this.txtEmailDescription.Value = "<span style=\"font-size: 13px\"><span style=\"font-size: 9pt\">Email section descrip" +
    "tion</span></span>";
            // The heading box starts at 0.083 in and is 0.2 in tall, so it ends at 0.283 in (about
            // 0.72 cm). The rule line sits at 0.762 cm, and bottom alignment keeps the 14 pt text
            // against that line. Its RGB colour (176, 21, 19) is the same one the line uses.
            this.txtEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtEmailTitle.Name = "txtEmailTitle";
            this.txtEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795408D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailTitle.Style.Font.Strikeout = false;
            this.txtEmailTitle.Style.Font.Underline = false;
            this.txtEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailTitle.Value = "Emails";
            // An east-west line shape spanning 19.558 cm draws the heading's underline inside a
            // box 0.072 in tall. Style.Color sets the stroke colour to match the heading, and the
            // background uses the AppWorkspace system colour.
            this.shape14.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape14.Name = "shape14";
            this.shape14.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape((Telerik.Reporting.Drawing.Shapes.LineDirection.EW));
            this.shape14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape14.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape14.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // This caption's text comes from resources by key, so changing its wording means
            // editing the resource entry, not this method. It sits at 3.81 cm, just above the
            // chart at 4.318 cm.
            this.txtEmailTopicTotal.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(3.809999465942383D));
            this.txtEmailTopicTotal.Name = "txtEmailTopicTotal";
            this.txtEmailTopicTotal.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.937875747680664D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtEmailTopicTotal.Style.Font.Name = "Century Gothic";
            this.txtEmailTopicTotal.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtEmailTopicTotal.Value = resources.GetString("txtEmailTopicTotal.Value");
            // No data source is bound to the chart here. When the chart has no data, the
            // NoDataStyle settings below control how the no-data area looks: centred, 11 pt
            // Century Gothic, firebrick text and a solid border.
            this.grphEmailMetric.DataSource = null;
            // The legend border and, further down, the plot-area border both get zero width. The
            // light-gray colour set beside each therefore draws no visible line unless the width
            // is raised.
            this.grphEmailMetric.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphEmailMetric.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphEmailMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.26458331942558289D), Telerik.Reporting.Drawing.Unit.Cm(4.31799840927124D));
            this.grphEmailMetric.Name = "grphEmailMetric";
            this.grphEmailMetric.NoDataMessage = "";
            this.grphEmailMetric.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphEmailMetric.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphEmailMetric.NoDataStyle.Font.Name = "Century Gothic";
            this.grphEmailMetric.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphEmailMetric.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphEmailMetric.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphEmailMetric.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphEmailMetric.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphEmailMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.025417327880859D), Telerik.Reporting.Drawing.Unit.Cm(6.6039958000183105D));
            this.grphEmailMetric.Style.Font.Name = "Century Gothic";
            this.grphEmailMetric.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Ten pixels of padding on each side keep the plot away from the chart's edges. This
            // padding is in pixels, while the chart's location and size are in centimetres.
            this.grphEmailMetric.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphEmailMetric.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphEmailMetric.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphEmailMetric.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The chart starts hidden, so the styling above only shows once Visible becomes true
            // for it.
            this.grphEmailMetric.Style.Visible = false;
			// The title is centred at the top and reads "graph2". It is hidden on its own account,
			// so making the chart visible still shows no title until this style's Visible is also
			// set to true.
			graphTitle3.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle3.Style.Visible = false;
			graphTitle3.Text = "graph2";
            this.grphEmailMetric.Titles.Add(graphTitle3);
            // tblEmailTopic is a crosstab. Its one 1.1 in body column and 0.232 in body row are
            // repeated by the groups below: one column for each distinct Fields.Period and one row
            // for each distinct Fields.Location. Example: data rows (A, Q1, 5), (A, Q2, 7) and (B,
            // Q1, 3) give rows A and B under columns Q1 and Q2. The B/Q2 cell has no matching
            // record.
            this.tblEmailTopic.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D)));
            this.tblEmailTopic.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019166D)));
            // The single body cell shows Fields.Value for the current Location and Period pair.
            // The expression applies no aggregate function such as Sum to the field.
            this.tblEmailTopic.Body.SetCellContent(0, 0, this.textBox51);
            // The column group "columnGroup" splits on Fields.Period. textBox53 is its header
            // item, repeated above each period column.
            tableGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup1.Name = "columnGroup";
            tableGroup1.ReportItem = this.textBox53;
            this.tblEmailTopic.ColumnGroups.Add(tableGroup1);
            // The corner cell sits where the row-header column meets the column-header row. It
            // holds the literal caption "Location", naming the row axis.
            this.tblEmailTopic.Corner.SetCellContent(0, 0, this.textBox54);
            // The table's Items list includes every item placed in its cells: the body cell
            // textBox51, the column header textBox53, the corner textBox54 and the row header
            // textBox55.
            this.tblEmailTopic.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox51,
            this.textBox53,
            this.textBox54,
            this.textBox55});
            // With KeepTogether false, a table taller than the space left on a page can split
            // across pages instead of being moved whole to the next page.
            this.tblEmailTopic.KeepTogether = false;
            this.tblEmailTopic.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D), Telerik.Reporting.Drawing.Unit.Inch(0.89992266893386841D));
            this.tblEmailTopic.Name = "tblEmailTopic";
            // Each table in this method, and the chart, repeats the same no-data style: centred,
            // 11 pt Century Gothic, firebrick text, solid border. Changing the look means changing
            // each copy.
            this.tblEmailTopic.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailTopic.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailTopic.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailTopic.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailTopic.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailTopic.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The row group "rowGroup" splits on Fields.Location, with textBox55 as the header
            // printed at the start of each location row.
            tableGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup2.Name = "rowGroup";
            tableGroup2.ReportItem = this.textBox55;
            this.tblEmailTopic.RowGroups.Add(tableGroup2);
            // The design-time size follows from the cells. Width 2.2 in is the 1.1 in header
            // column plus the 1.1 in body column. Height 0.5 in is the 0.268 in corner row plus
            // the 0.232 in body row (0.26811594 + 0.23188406 = 0.5). At render time the grouping
            // adds a column per period and a row per location beyond this size.
            this.tblEmailTopic.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.2000000476837158D), Telerik.Reporting.Drawing.Unit.Inch(0.5D));
            // The default border is Solid in Transparent on all sides, with only the bottom
            // coloured light gray. Cell text defaults to 9 pt Century Gothic, centred both ways,
            // unless a cell sets its own values.
            this.tblEmailTopic.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailTopic.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailTopic.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailTopic.Style.Font.Name = "Century Gothic";
            this.tblEmailTopic.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblEmailTopic.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailTopic.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // textBox51 fills the body cell, so its size equals the body column width (1.1 in) and
            // body row height (0.232 in) declared for the table. Changing one without the other
            // leaves the cell and its content out of step.
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019166D));
            this.textBox51.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox51.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox51.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox51.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox51.Value = "= Fields.Value";
            // textBox54's 0.268 in height sets the header row. Together with the 0.232 in body row
            // it gives the table its 0.5 in height. The lavender background marks it as a header.
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
            this.textBox54.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox54.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox54.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox54.Value = "Location";
            // The contacts panel gets twenty children, all positioned relative to the panel. They
            // include the section heading and line, three captioned crosstabs, and a second
            // heading with its own line, description and detail table.
            this.panelContactsPerQuestionAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerQuestionAnswerDescription,
            this.txtContactsPerQuestionAnswerTitle,
            this.shape6,
            this.txtContactsPerQuestionTitle,
            this.txtContactsPerAnswerTitle,
            this.txtContactPerTopicTotalCaption,
            this.txtContactsPerRoleTitle,
            this.tblContactsPerQuestion,
            this.tblContactsPerAnswer,
            this.tblContactsPerRole,
            this.txtQuestionWiseAnswerSummaryTitle,
            this.shape22,
            this.txtQuestionWiseAnswerSummaryDescription,
            this.tblQuestionWiseAnswerSummary,
            this.txtContactPerQuestionTotalCaption,
            this.txtContactChannelAnswerRelationTitle,
            this.txtContactChannelAnswerRelationDescription,
            this.shape25,
            this.htmlTextBox1,
            this.tblContactChannelWiseAnswer});
            // The panel sits about 54.29 in down its container, far below the email panel at 7.97
            // in. Its size is in centimetres: 19.621 cm wide and 19.7 cm tall.
            this.panelContactsPerQuestionAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.041587829589843752D), Telerik.Reporting.Drawing.Unit.Inch(54.293701171875D));
            this.panelContactsPerQuestionAnswer.Name = "panelContactsPerQuestionAnswer";
            this.panelContactsPerQuestionAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.62140464782715D), Telerik.Reporting.Drawing.Unit.Cm(19.700006484985352D));
            // These offsets match the email panel's description, heading and line (0.979 cm, 0.083
            // in and 0.762 cm). Changing them in one panel but not the other makes the two
            // sections look different.
            this.txtContactsPerQuestionAnswerDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(0.97895830869674683D));
            this.txtContactsPerQuestionAnswerDescription.Name = "txtContactsPerQuestionAnswerDescription";
            this.txtContactsPerQuestionAnswerDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtContactsPerQuestionAnswerDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerQuestionAnswerDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The description text is loaded from resources under the key
            // "txtContactsPerQuestionAnswerDescription.Value".
            this.txtContactsPerQuestionAnswerDescription.Value = resources.GetString("txtContactsPerQuestionAnswerDescription.Value");
            this.txtContactsPerQuestionAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D));
            this.txtContactsPerQuestionAnswerTitle.Name = "txtContactsPerQuestionAnswerTitle";
            this.txtContactsPerQuestionAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795408D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtContactsPerQuestionAnswerTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Strikeout = false;
            this.txtContactsPerQuestionAnswerTitle.Style.Font.Underline = false;
            this.txtContactsPerQuestionAnswerTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerQuestionAnswerTitle.Value = "Contacts per question/answer";
            this.shape6.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76199966669082642D));
            this.shape6.Name = "shape6";
            this.shape6.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape((Telerik.Reporting.Drawing.Shapes.LineDirection.EW));
            this.shape6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape6.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape6.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The three subsection captions share one style: lavender band, firebrick 10 pt
            // Century Gothic text, 19.05 cm wide, about 0.762 cm tall. This one runs from 2.794 cm
            // to 3.556 cm (1.4 in), and tblContactsPerQuestion starts just below at 1.5 in.
            this.txtContactsPerQuestionTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(2.7940025329589844D));
            this.txtContactsPerQuestionTitle.Name = "txtContactsPerQuestionTitle";
            this.txtContactsPerQuestionTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(0.76179742813110352D));
            this.txtContactsPerQuestionTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.txtContactsPerQuestionTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtContactsPerQuestionTitle.Style.Font.Name = "Century Gothic";
            this.txtContactsPerQuestionTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactsPerQuestionTitle.Style.Font.Underline = false;
            this.txtContactsPerQuestionTitle.Value = "Contact history per question";
            // The answer caption runs from 5.08 cm (2.0 in) to about 5.842 cm (2.3 in), and
            // tblContactsPerAnswer starts at 2.4 in. The per-question table spans 1.5 in to 1.9 in
            // at design size, which leaves 0.1 in before this caption.
            this.txtContactsPerAnswerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(5.0799932479858398D));
            this.txtContactsPerAnswerTitle.Name = "txtContactsPerAnswerTitle";
            this.txtContactsPerAnswerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(0.76178449392318726D));
            this.txtContactsPerAnswerTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.txtContactsPerAnswerTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtContactsPerAnswerTitle.Style.Font.Name = "Century Gothic";
            this.txtContactsPerAnswerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactsPerAnswerTitle.Value = "Contact history per answer";
            // This caption's text comes from resources. It sits at 2.032 cm, between the section
            // description (ending at 0.979 + 1.016 = 1.995 cm) and the question caption at 2.794
            // cm.
            this.txtContactPerTopicTotalCaption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(2.032001256942749D));
            this.txtContactPerTopicTotalCaption.Name = "txtContactPerTopicTotalCaption";
            this.txtContactPerTopicTotalCaption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(0.50800156593322754D));
            this.txtContactPerTopicTotalCaption.Style.Font.Name = "Century Gothic";
            this.txtContactPerTopicTotalCaption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactPerTopicTotalCaption.Value = resources.GetString("txtContactPerTopicTotalCaption.Value");
            // The role caption runs from 7.366 cm (2.9 in) to 8.128 cm (3.2 in), with
            // tblContactsPerRole at 3.3 in. The answer table ends at 2.8 in at design size, which
            // leaves 0.1 in before this caption.
            this.txtContactsPerRoleTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23812499642372131D), Telerik.Reporting.Drawing.Unit.Cm(7.3660101890563965D));
            this.txtContactsPerRoleTitle.Name = "txtContactsPerRoleTitle";
            this.txtContactsPerRoleTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(0.76199120283126831D));
            this.txtContactsPerRoleTitle.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.txtContactsPerRoleTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtContactsPerRoleTitle.Style.Font.Name = "Century Gothic";
            this.txtContactsPerRoleTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtContactsPerRoleTitle.Value = "Contact history per role";
            // tblContactsPerQuestion turns the email crosstab's axes around: one column per
            // distinct Location, one row per distinct Period, and a body cell bound to
            // Fields.Value. Its design height of 0.40008544921875 in is the 0.21453857421875 in
            // header row plus the 0.185546875 in body row.
            this.tblContactsPerQuestion.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D)));
            this.tblContactsPerQuestion.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.185546875D)));
            this.tblContactsPerQuestion.Body.SetCellContent(0, 0, this.textBox46);
            tableGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup3.Name = "columnGroup";
            tableGroup3.ReportItem = this.textBox56;
            this.tblContactsPerQuestion.ColumnGroups.Add(tableGroup3);
            // The corner shows the literal text "Question". It is not bound to any field, so it
            // stays the same whatever the groups produce.
            this.tblContactsPerQuestion.Corner.SetCellContent(0, 0, this.textBox57);
            this.tblContactsPerQuestion.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox46,
            this.textBox56,
            this.textBox57,
            this.textBox58});
            this.tblContactsPerQuestion.KeepTogether = false;
            this.tblContactsPerQuestion.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D), Telerik.Reporting.Drawing.Unit.Inch(1.4999185800552368D));
            this.tblContactsPerQuestion.Name = "tblContactsPerQuestion";
            this.tblContactsPerQuestion.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerQuestion.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerQuestion.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerQuestion.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerQuestion.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerQuestion.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The row group splits on Fields.Period, and textBox58 is the header at the start of
            // each period row.
            tableGroup4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup4.Name = "rowGroup";
            tableGroup4.ReportItem = this.textBox58;
            this.tblContactsPerQuestion.RowGroups.Add(tableGroup4);
            this.tblContactsPerQuestion.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.2000000476837158D), Telerik.Reporting.Drawing.Unit.Inch(0.40008544921875D));
            this.tblContactsPerQuestion.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerQuestion.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerQuestion.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerQuestion.Style.Font.Name = "Century Gothic";
            this.tblContactsPerQuestion.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblContactsPerQuestion.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerQuestion.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // textBox46 fills the body cell, so its 1.1 in by 0.1855 in size matches the body
            // column and row declared above.
            this.textBox46.Name = "textBox46";
            this.textBox46.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D), Telerik.Reporting.Drawing.Unit.Inch(0.185546875D));
            this.textBox46.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox46.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox46.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox46.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox46.Value = "= Fields.Value";
            // textBox57's 0.2145 in height sets the header row of this table.
            this.textBox57.Name = "textBox57";
            this.textBox57.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D), Telerik.Reporting.Drawing.Unit.Inch(0.21453857421875D));
            this.textBox57.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox57.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox57.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox57.Value = "Question";
            // tblContactsPerAnswer repeats the per-question layout with its own items: body
            // textBox41, column header textBox59, corner textBox60 and row header textBox61. Its
            // height works out the same way: 0.21449220 + 0.18550678 is about 0.39999898 in, the
            // size set below.
            this.tblContactsPerAnswer.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D)));
            this.tblContactsPerAnswer.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D)));
            this.tblContactsPerAnswer.Body.SetCellContent(0, 0, this.textBox41);
            tableGroup5.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup5.Name = "columnGroup";
            tableGroup5.ReportItem = this.textBox59;
            this.tblContactsPerAnswer.ColumnGroups.Add(tableGroup5);
            this.tblContactsPerAnswer.Corner.SetCellContent(0, 0, this.textBox60);
            this.tblContactsPerAnswer.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox41,
            this.textBox59,
            this.textBox60,
            this.textBox61});
            this.tblContactsPerAnswer.KeepTogether = false;
            this.tblContactsPerAnswer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.083333335816860199D), Telerik.Reporting.Drawing.Unit.Inch(2.4000041484832764D));
            this.tblContactsPerAnswer.Name = "tblContactsPerAnswer";
            this.tblContactsPerAnswer.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerAnswer.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerAnswer.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerAnswer.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerAnswer.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerAnswer.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // As in the per-question table, rows here are grouped by Fields.Period, with textBox61
            // as the row header.
            tableGroup6.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup6.Name = "rowGroup";
            tableGroup6.ReportItem = this.textBox61;
            this.tblContactsPerAnswer.RowGroups.Add(tableGroup6);
            this.tblContactsPerAnswer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.2000000476837158D), Telerik.Reporting.Drawing.Unit.Inch(0.3999989926815033D));
            this.tblContactsPerAnswer.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerAnswer.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerAnswer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerAnswer.Style.Font.Name = "Century Gothic";
            this.tblContactsPerAnswer.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblContactsPerAnswer.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerAnswer.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // textBox41's size equals the body cell: 1.1 in wide and 0.1855 in tall.
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D), Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D));
            this.textBox41.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox41.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox41.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox41.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox41.Value = "= Fields.Value";
            this.textBox60.Name = "textBox60";
            this.textBox60.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D), Telerik.Reporting.Drawing.Unit.Inch(0.21449220180511475D));
            this.textBox60.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox60.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox60.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox60.Value = "Answer";
            // tblContactsPerRole follows the same crosstab layout, with body textBox62, column
            // header textBox63, corner textBox65 and row header textBox66. Its left edge is at
            // 0.09375 in, slightly right of the other two tables at 0.0833 in.
            this.tblContactsPerRole.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D)));
            this.tblContactsPerRole.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D)));
            this.tblContactsPerRole.Body.SetCellContent(0, 0, this.textBox62);
            tableGroup7.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup7.Name = "columnGroup";
            tableGroup7.ReportItem = this.textBox63;
            this.tblContactsPerRole.ColumnGroups.Add(tableGroup7);
            this.tblContactsPerRole.Corner.SetCellContent(0, 0, this.textBox65);
            this.tblContactsPerRole.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox62,
            this.textBox63,
            this.textBox65,
            this.textBox66});
            this.tblContactsPerRole.KeepTogether = false;
            this.tblContactsPerRole.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(3.3000030517578125D));
            this.tblContactsPerRole.Name = "tblContactsPerRole";
            this.tblContactsPerRole.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerRole.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblContactsPerRole.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerRole.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblContactsPerRole.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerRole.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The rows split on Fields.Period, and textBox66 heads each one.
            tableGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup8.Name = "rowGroup";
            tableGroup8.ReportItem = this.textBox66;
            this.tblContactsPerRole.RowGroups.Add(tableGroup8);
            this.tblContactsPerRole.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.2000000476837158D), Telerik.Reporting.Drawing.Unit.Inch(0.3999989926815033D));
            this.tblContactsPerRole.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerRole.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerRole.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerRole.Style.Font.Name = "Century Gothic";
            this.tblContactsPerRole.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblContactsPerRole.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerRole.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox62.Name = "textBox62";
            this.textBox62.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D), Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D));
            this.textBox62.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox62.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox62.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            // textBox62 sets 9 pt explicitly, the same size the table gives its cells by default,
            // so the rendered text matches the other two tables.
            this.textBox62.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.textBox62.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox62.Value = "= Fields.Value";
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1000000238418579D), Telerik.Reporting.Drawing.Unit.Inch(0.21449220180511475D));
            this.textBox65.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox65.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox65.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox65.Value = "Role";
            // The second heading in this panel covers the question-answer detail. Its 0.2 in box
            // at 3.9 in ends at 4.1 in (10.414 cm), just above shape22 at 10.435 cm. This repeats
            // the heading-over-line pattern used at the top of each panel.
            this.txtQuestionWiseAnswerSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.0063158669508993626D), Telerik.Reporting.Drawing.Unit.Inch(3.9000041484832764D));
            this.txtQuestionWiseAnswerSummaryTitle.Name = "txtQuestionWiseAnswerSummaryTitle";
            this.txtQuestionWiseAnswerSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795408D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtQuestionWiseAnswerSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Strikeout = false;
            this.txtQuestionWiseAnswerSummaryTitle.Style.Font.Underline = false;
            this.txtQuestionWiseAnswerSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtQuestionWiseAnswerSummaryTitle.Value = "Contact question - answer relation";
            this.shape22.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.016042301431298256D), Telerik.Reporting.Drawing.Unit.Cm(10.435176849365234D));
            this.shape22.Name = "shape22";
            this.shape22.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape((Telerik.Reporting.Drawing.Shapes.LineDirection.EW));
            this.shape22.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape22.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape22.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The description runs from 10.673 cm to 11.689 cm, and the detail table begins at
            // 12.446 cm, leaving about 0.76 cm between them.
            this.txtQuestionWiseAnswerSummaryDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.016042301431298256D), Telerik.Reporting.Drawing.Unit.Cm(10.673301696777344D));
            this.txtQuestionWiseAnswerSummaryDescription.Name = "txtQuestionWiseAnswerSummaryDescription";
            this.txtQuestionWiseAnswerSummaryDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757813D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Name = "Century Gothic";
            this.txtQuestionWiseAnswerSummaryDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtQuestionWiseAnswerSummaryDescription.Value = "Contact question - answer relation description";
            // The three body column widths (12.476, 3.221 and 3.640 cm) add up to 19.337 cm, the
            // table width set below. Widening one column means narrowing another or widening the
            // table, within the panel's 19.621 cm.
            this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(12.475570678710938D)));
            this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2206306457519531D)));
            this.tblQuestionWiseAnswerSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.6404166221618652D)));
            this.tblQuestionWiseAnswerSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D)));
            // Cells are placed by column index: textBox174 in column 0, textBox178 in column 1 and
            // textBox176 in column 2. The numbering of the boxes does not follow the column order.
            this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 0, this.textBox174);
            this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 1, this.textBox178);
            this.tblQuestionWiseAnswerSummary.Body.SetCellContent(0, 2, this.textBox176);
            // These three column groups have no Groupings, so each is static and yields exactly
            // one column, headed by textBox165, textBox166 or textBox167. The crosstab groups
            // above, by contrast, repeat for each distinct value.
            tableGroup9.ReportItem = this.textBox165;
            tableGroup10.Name = "group3";
            tableGroup10.ReportItem = this.textBox166;
            tableGroup11.Name = "group13";
            tableGroup11.ReportItem = this.textBox167;
            this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup9);
            this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup10);
            this.tblQuestionWiseAnswerSummary.ColumnGroups.Add(tableGroup11);
            // The header row is printed again on each page the table runs onto. This matters
            // because KeepTogether is false below, so the table can split across pages.
            this.tblQuestionWiseAnswerSummary.ColumnHeadersPrintOnEveryPage = true;
            // No data source is bound to the table here. The NoDataStyle below sets how the
            // empty-table area looks.
            this.tblQuestionWiseAnswerSummary.DataSource = null;
            this.tblQuestionWiseAnswerSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox174,
            this.textBox178,
            this.textBox176,
            this.textBox165,
            this.textBox166,
            this.textBox167});
            this.tblQuestionWiseAnswerSummary.KeepTogether = false;
            this.tblQuestionWiseAnswerSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(12.446009635925293D));
            this.tblQuestionWiseAnswerSummary.Name = "tblQuestionWiseAnswerSummary";
            this.tblQuestionWiseAnswerSummary.NoDataMessage = "";
            this.tblQuestionWiseAnswerSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseAnswerSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblQuestionWiseAnswerSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblQuestionWiseAnswerSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblQuestionWiseAnswerSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblQuestionWiseAnswerSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // "Detail" is grouped by a null expression, which makes it a detail group producing
            // one row per data record. Its child "group1" has no grouping of its own and is the
            // static row holding the three body cells.
            tableGroup12.Name = "group1";
            tableGroup13.ChildGroups.Add(tableGroup12);
            tableGroup13.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup13.Name = "Detail";
            this.tblQuestionWiseAnswerSummary.RowGroups.Add(tableGroup13);
            // The width of 19.337 cm equals the sum of the three columns. The height of 1.762 cm
            // is the 0.833 cm body row plus a header row of about 0.929 cm.
            this.tblQuestionWiseAnswerSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.336616516113281D), Telerik.Reporting.Drawing.Unit.Cm(1.7621003389358521D));
            this.tblQuestionWiseAnswerSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblQuestionWiseAnswerSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblQuestionWiseAnswerSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblQuestionWiseAnswerSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblQuestionWiseAnswerSummary.Style.Font.Name = "Century Gothic";
            this.tblQuestionWiseAnswerSummary.StyleName = "Normal.TableNormal";
            // Rows whose IsQuestion field equals "True" are set in bold.
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule2.Style.Font.Bold = true;
            // All filters in one rule must hold for the rule to apply, so this rule indents text
            // to 1 in left padding only on rows that are neither a question nor a location.
            // Examples: IsQuestion False with IsLocation False gets the 1 in indent. IsQuestion
            // False with IsLocation True matches neither rule and keeps the base 0.1 in padding.
            // IsQuestion True gets bold only.
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsQuestion", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsLocation", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule3.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(1D);
            // The two rules need opposite IsQuestion values, so at most one can match any row.
            // Their order in this array therefore does not change the result.
            this.textBox174.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2,
            formattingRule3});
            // With KeepTogether false on this text box, a long question or answer can break across
            // pages instead of moving whole to the next page.
            this.textBox174.KeepTogether = false;
            this.textBox174.Name = "textBox174";
            this.textBox174.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.475570678710938D), Telerik.Reporting.Drawing.Unit.Cm(0.83264130353927612D));
            this.textBox174.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox174.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox174.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox174.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox174.Style.Font.Name = "Century Gothic";
            // The base left padding of 0.1 in applies to every row. For rows that match
            // formattingRule3, that rule's 1 in replaces it, which produces the visible indent of
            // answer rows.
            this.textBox174.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox174.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox174.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox174.StyleName = "Normal.TableBody";
            // Each row's text comes from Fields.QuestionAnswer in the wide first column. The same
            // field serves every kind of row, and the rows differ in look only through the
            // IsQuestion and IsLocation rules above.
            this.textBox174.Value = "= Fields.QuestionAnswer";
        }
    }
}

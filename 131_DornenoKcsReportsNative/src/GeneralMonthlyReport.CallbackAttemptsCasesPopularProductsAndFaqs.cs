/*
 * Builds and styles one part of the monthly report's layout: a table of failed callback attempts
 * with a separate total, a panel that pairs a per-period table of created cases and documents with
 * a ring chart, two horizontal bar-chart panels of top products and top FAQs, and the start of the
 * employee summary panel. Each data item gets its rows at render time by binding its DataSource to
 * a field of the data in scope around it. The DataSource nulls below only clear the design-time
 * value. The method dereferences many report fields, so every one of them must already hold an
 * instance before it runs.
 */
using System;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralMonthlyReport.
    /// </summary>
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Wires existing report items into tables, charts and panels by setting properties. It
        /// changes no data and computes nothing. Helper objects that only one item needs are
        /// locals, and each one stays reachable only through the item it is attached to. Because
        /// the item fields are reused as shared references, calling this method a second time would
        /// add every group, series and item again.
        /// </summary>
        private void InitializeCallbackAttemptsCasesPopularProductsAndFaqs()
        {
            // Groups, titles, scales and palettes are all created up front and configured further
            // down. The number in a local's name does not match the item it ends up on:
            // tableGroup5 to tableGroup8 belong to the created-cases table, while graphGroup5 to
            // graphGroup8 belong to the product and FAQ bar series.
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle1 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette1 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle2 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup5 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup6 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup7 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette colorPalette2 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphTitle graphTitle3 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale3 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale3 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup8 = new Telerik.Reporting.GraphGroup();
            // Each column group gets a header cell, and the order of the three Add calls below
            // fixes the header order: textBox74, textBox75, textBox76 from left to right. The
            // detail cells textBox71 to textBox73 sit under them in the same order.
            tableGroup1.ReportItem = this.textBox74;
            tableGroup2.ReportItem = this.textBox75;
            tableGroup3.ReportItem = this.textBox76;
            // Column groups are matched to body columns by position, so reordering these calls
            // moves the headers but not the detail cells below them.
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup1);
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup2);
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup3);
            // Clears the design-time source. The rows this table shows come from whatever data
            // source is assigned to it at runtime.
            this.tblCallbackFailedAttempts.DataSource = null;
            // The table's Items must hold every cell it renders, both the header boxes and the
            // body boxes. A cell used in a group or body position but left out of this list would
            // not be laid out as a child of the table.
            this.tblCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox71,
            this.textBox72,
            this.textBox73,
            this.textBox74,
            this.textBox75,
            this.textBox76});
            // With KeepTogether false, the table may split across a page break instead of being
            // pushed whole onto the next page. The cell boxes below turn it off as well.
            this.tblCallbackFailedAttempts.KeepTogether = false;
            // Offsets are relative to the container the table is placed in. At 0.254 cm from the
            // left it lines up with the other tables in this file. It sits 2.355 cm down, below
            // that container's heading area.
            this.tblCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869), Telerik.Reporting.Drawing.Unit.Cm(2.354997396469116));
            this.tblCallbackFailedAttempts.Name = "tblCallbackFailedAttempts";
            // A Grouping with a null expression makes a detail group, which repeats the body row
            // once per data record instead of once per distinct key. The name "Detail" only labels
            // it.
            tableGroup4.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup4.Name = "Detail";
            this.tblCallbackFailedAttempts.RowGroups.Add(tableGroup4);
            this.tblCallbackFailedAttempts.NoDataMessage = "";
            // These styles apply to the message area drawn when the data source yields no rows: a
            // solid border and centred, vertically middled, 11 pt Firebrick text in the table's
            // font.
            this.tblCallbackFailedAttempts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackFailedAttempts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCallbackFailedAttempts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackFailedAttempts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Width 13.0755 cm is the sum of the three cell widths, 7.7363 + 2.3389 + 3.0003.
            // Height 1.524 cm is two rows of 0.762 cm: the header row and one detail row. The
            // detail row repeats per record at render time.
            this.tblCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.075509071350098), Telerik.Reporting.Drawing.Unit.Cm(1.5239989757537842));
            // The default border colour is transparent and the default border style is none, so
            // only the light gray bottom edge shows, under the table as a whole.
            this.tblCallbackFailedAttempts.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackFailedAttempts.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackFailedAttempts.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackFailedAttempts.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblCallbackFailedAttempts.Style.Font.Name = "Century Gothic";
            // Named style that the report's style sheet resolves. The explicit Style values set on
            // this item take precedence over it.
            this.tblCallbackFailedAttempts.StyleName = "Normal.TableNormal";
            // 
            // textBox71
            // 
            this.textBox71.KeepTogether = false;
            // First detail cell. Its 7.7363 cm width makes it the widest column, and it is the
            // only left-aligned cell so that longer topic text starts at the edge.
            this.textBox71.Name = "textBox71";
            // Height 0.762 cm equals the detail row height that the table size above assumes.
            // Changing it without changing the table height breaks that sum.
            this.textBox71.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.7363481521606445), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921));
            // Every cell repeats the table's border scheme: a light gray bottom rule and nothing
            // on the other sides. Stacked rows therefore read as lines separated by single rules.
            this.textBox71.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox71.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox71.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox71.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox71.Style.Font.Name = "Century Gothic";
            this.textBox71.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox71.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox71.StyleName = "Normal.TableBody";
            // Evaluated once per record of the table's data source.
            this.textBox71.Value = "= Fields.Topic";
            // 
            // textBox72
            // 
            this.textBox72.KeepTogether = false;
            this.textBox72.Name = "textBox72";
            // Middle column, 2.3389 cm wide. It is centred because it holds a short count.
            this.textBox72.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3388514518737793), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921));
            this.textBox72.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox72.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox72.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox72.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox72.Style.Font.Name = "Century Gothic";
            this.textBox72.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox72.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox72.StyleName = "Normal.TableBody";
            // Raw value from each record, shown with no format string.
            this.textBox72.Value = "= Fields.Total";
            // 
            // textBox73
            // 
            this.textBox73.Format = "{0:0.00}";
            this.textBox73.KeepTogether = false;
            this.textBox73.Name = "textBox73";
            // Third column, 3.0003 cm wide. The three widths together give the table's 13.0755 cm.
            this.textBox73.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.000309944152832), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921));
            this.textBox73.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox73.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox73.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox73.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox73.Style.Font.Name = "Century Gothic";
            this.textBox73.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox73.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox73.StyleName = "Normal.TableBody";
            // Shown exactly as stored in the record and then formatted above. A fraction such as
            // 0.25 would therefore print as "0.25", not as 25.
            this.textBox73.Value = "= Fields.Percentage";
            // 
            // txtTotalFailedAttemptsCount
            // 
            this.txtTotalFailedAttemptsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(14.986000061035156), Telerik.Reporting.Drawing.Unit.Cm(3.116999626159668));
            this.txtTotalFailedAttemptsCount.Name = "txtTotalFailedAttemptsCount";
            // Height 1.016 cm fits one line of the 15 pt bold text below.
            this.txtTotalFailedAttemptsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0480003356933594), Telerik.Reporting.Drawing.Unit.Cm(1.0159974098205566));
            this.txtTotalFailedAttemptsCount.Style.Font.Bold = true;
            this.txtTotalFailedAttemptsCount.Style.Font.Name = "Century Gothic";
            this.txtTotalFailedAttemptsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.txtTotalFailedAttemptsCount.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttemptsCount.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // This box is not one of the table's cells, so the expression is read from the data
            // context of its container and not per table row. It shows one figure however many
            // rows the table has.
            this.txtTotalFailedAttemptsCount.Value = "= Fields.TotalFailedAttempts";
            // 
            // panelTotalCreatedCasesDocuments
            // 
            this.panelTotalCreatedCasesDocuments.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalCreatedCasesDocumentsDescription,
            this.txtTotalCreatedCasesDocumentsTitle,
            this.shape10,
            this.tblTotalCreatedCasesDocuments,
            this.grphCreatedCasesDocumentsCount});
            // Vertical offset in inches, while the children use centimetres. The panel is 9.2287
            // cm (about 3.633 in) tall, so it ends near 72.977 in, just above the products panel
            // at 73.150 in.
            this.panelTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(69.3440933227539));
            this.panelTotalCreatedCasesDocuments.Name = "panelTotalCreatedCasesDocuments";
            // Height 9.2287 cm equals the chart's top plus its height, 2.8787 + 6.35. The chart
            // therefore reaches exactly to the panel's bottom edge.
            this.panelTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656), Telerik.Reporting.Drawing.Unit.Cm(9.228680610656738));
            // 
            // txtTotalCreatedCasesDocumentsDescription
            // 
            this.txtTotalCreatedCasesDocumentsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213), Telerik.Reporting.Drawing.Unit.Cm(1.9947748184204102));
            this.txtTotalCreatedCasesDocumentsDescription.Name = "txtTotalCreatedCasesDocumentsDescription";
            this.txtTotalCreatedCasesDocumentsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059));
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Name = "Century Gothic";
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Fixed text with no leading "=", so it prints literally and is not evaluated as an
            // expression.
            this.txtTotalCreatedCasesDocumentsDescription.Value = "Created cases/documents description";
            // 
            // txtTotalCreatedCasesDocumentsTitle
            // 
            this.txtTotalCreatedCasesDocumentsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.4832611083984375D));
            this.txtTotalCreatedCasesDocumentsTitle.Name = "txtTotalCreatedCasesDocumentsTitle";
            this.txtTotalCreatedCasesDocumentsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same RGB triple is used for every section title and divider in this file.
            // Changing one and not the others breaks the matching look.
            this.txtTotalCreatedCasesDocumentsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Strikeout = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Underline = false;
            // Bottom alignment keeps the text resting against the divider line underneath it.
            this.txtTotalCreatedCasesDocumentsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtTotalCreatedCasesDocumentsTitle.Value = "Number of created cases/documents";
            // 
            // shape10
            // 
            this.shape10.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.7778161764144897));
            this.shape10.Name = "shape10";
            // A horizontal (east-west) line shape. Its stroke colour comes from Style.Color, not
            // from the background colour.
            this.shape10.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // Width 19.558 cm spans almost the full 19.571 cm panel. Height is only the 0.072 in
            // box the line is drawn in.
            this.shape10.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape10.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape10.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblTotalCreatedCasesDocuments
            // 
            this.tblTotalCreatedCasesDocuments.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CreatedCasesAndDocumentsCount"));
            // Body column widths 3.1127 + 2.9805 + 3.7992 sum to 9.8924 cm, the table width set
            // below. The cell boxes use the same widths.
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1127498149871826)));
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9804563522338867)));
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.799165964126587)));
            // One body row of 0.6826 cm. Because of the detail group below, it repeats per record.
            this.tblTotalCreatedCasesDocuments.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895)));
            // Cell coordinates are (row, column) in the body grid. All three cells go on body row
            // 0.
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 0, this.textBox77);
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 1, this.textBox78);
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 2, this.textBox79);
            // The header cells for the three columns, from left to right. tableGroup7 is also
            // given a name so that it can be referred to.
            tableGroup5.ReportItem = this.textBox80;
            tableGroup6.ReportItem = this.textBox81;
            tableGroup7.Name = "group";
            tableGroup7.ReportItem = this.textBox82;
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup5);
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup6);
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup7);
            // Design-time value only. The binding added above replaces it when the report is
            // processed.
            this.tblTotalCreatedCasesDocuments.DataSource = null;
            // Like the failed-attempts table, Items lists the body cells and the header cells
            // together.
            this.tblTotalCreatedCasesDocuments.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox77,
            this.textBox78,
            this.textBox79,
            this.textBox80,
            this.textBox81,
            this.textBox82});
            // Starts at 3.3018 cm down, below the description, which ends at 1.9948 + 1.016 =
            // 3.0108 cm. At 0.254 cm from the left it lines up with the other tables.
            this.tblTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869), Telerik.Reporting.Drawing.Unit.Cm(3.3018171787261963));
            this.tblTotalCreatedCasesDocuments.Name = "tblTotalCreatedCasesDocuments";
            // Null grouping, so one body row per record of the bound collection.
            tableGroup8.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup8.Name = "Detail";
            this.tblTotalCreatedCasesDocuments.RowGroups.Add(tableGroup8);
            // Height 1.4446 cm is the 0.762 cm header row plus the 0.6826 cm body row. Width
            // 9.8924 cm ends the table at 10.146 cm, left of the chart at 10.414 cm.
            this.tblTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.892372131347656), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898));
            this.tblTotalCreatedCasesDocuments.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblTotalCreatedCasesDocuments.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblTotalCreatedCasesDocuments.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblTotalCreatedCasesDocuments.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblTotalCreatedCasesDocuments.Style.Font.Name = "Century Gothic";
            this.tblTotalCreatedCasesDocuments.StyleName = "Normal.TableNormal";
            // 
            // textBox77
            // 
            this.textBox77.KeepTogether = false;
            this.textBox77.Name = "textBox77";
            // Width matches body column 0, 3.1128 cm, and height matches the body row.
            this.textBox77.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.112750291824341), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895));
            this.textBox77.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox77.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox77.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox77.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox77.Style.Font.Name = "Century Gothic";
            this.textBox77.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox77.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox77.StyleName = "Normal.TableBody";
            // Per-record period label in the first column.
            this.textBox77.Value = "= Fields.Period";
            // 
            // textBox78
            // 
            this.textBox78.KeepTogether = false;
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9804577827453613), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895));
            this.textBox78.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox78.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox78.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox78.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox78.Style.Font.Name = "Century Gothic";
            this.textBox78.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox78.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox78.StyleName = "Normal.TableBody";
            // Per-record count in the middle column, read from a field named in the singular,
            // "TotalCaseCreated".
            this.textBox78.Value = "= Fields.TotalCaseCreated";
            // 
            // textBox79
            // 
            this.textBox79.KeepTogether = false;
            this.textBox79.Name = "textBox79";
            // Widest column, 3.7992 cm, matching body column 2.
            this.textBox79.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.799166202545166), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895));
            this.textBox79.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox79.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox79.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox79.Style.Font.Name = "Century Gothic";
            this.textBox79.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox79.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox79.StyleName = "Normal.TableBody";
            // Per-record count in the last column.
            this.textBox79.Value = "= Fields.TotalDocumentCreated";
            // 
            // grphCreatedCasesDocumentsCount
            // 
            this.grphCreatedCasesDocumentsCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CreatedCasesAndDocumentsCountForChart"));
            // This category group has no grouping expression, so every row falls into one
            // category. All slices then share that single category and split it between them.
            graphGroup1.Name = "ctgGrpCasesDocuments";
            this.grphCreatedCasesDocumentsCount.CategoryGroups.Add(graphGroup1);
            // A polar coordinate system with a numeric angular axis and a category radial axis
            // turns the 100-percent-stacked bars into slices of a circle.
            this.grphCreatedCasesDocumentsCount.CoordinateSystems.Add(this.polarCoordinateSystem12);
            // Cleared here. The binding above supplies the rows at processing time.
            this.grphCreatedCasesDocumentsCount.DataSource = null;
            // A line width of zero draws no outline around the legend, whatever the line colour
            // is.
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Sits right of the table: 10.414 cm across and 2.8787 cm down. With its 6.35 cm
            // height the chart ends at 9.2287 cm, the panel's height.
            this.grphCreatedCasesDocumentsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.413999557495117), Telerik.Reporting.Drawing.Unit.Cm(2.87868070602417));
            this.grphCreatedCasesDocumentsCount.Name = "grphCreatedCasesDocumentsCount";
            this.grphCreatedCasesDocumentsCount.NoDataMessage = "";
            // No-data styling in the same form as the failed-attempts table: a bordered box with
            // centred 11 pt Firebrick text.
            this.grphCreatedCasesDocumentsCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphCreatedCasesDocumentsCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A zero-width line leaves the plot area without a visible border.
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The single bar series, which the series group below splits into one slice per
            // distinct key.
            this.grphCreatedCasesDocumentsCount.Series.Add(this.barSeries9);
            // Each distinct Value starts its own series, and so its own slice and legend entry.
            // Two rows with the same Value are placed in one series.
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            graphGroup2.Name = "srsGrpCasesDocuments";
            this.grphCreatedCasesDocumentsCount.SeriesGroups.Add(graphGroup2);
            // An 8.874 cm by 6.35 cm chart. With 10 px of padding on each side, the circle gets
            // the remaining square area.
            this.grphCreatedCasesDocumentsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.874126434326172), Telerik.Reporting.Drawing.Unit.Cm(6.349999904632568));
            this.grphCreatedCasesDocumentsCount.Style.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The same 10 px padding is used on all four sides of each chart in this file.
            this.grphCreatedCasesDocumentsCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title is configured but hidden, so its placeholder text never prints.
            graphTitle1.Position = Telerik.Reporting.GraphItemPosition.Bottom;
            graphTitle1.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle1.Style.Visible = false;
            graphTitle1.Text = "graph2";
            this.grphCreatedCasesDocumentsCount.Titles.Add(graphTitle1);
            // 
            // polarCoordinateSystem12
            // 
            this.polarCoordinateSystem12.AngularAxis = this.graphAxis56;
            this.polarCoordinateSystem12.Name = "polarCoordinateSystem12";
            this.polarCoordinateSystem12.RadialAxis = this.graphAxis55;
            // 
            // graphAxis56
            // 
            this.graphAxis56.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            // Grid line settings are kept, but the axis itself is hidden below, so nothing of it
            // is drawn on the ring.
            this.graphAxis56.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis56.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis56.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis56.MinorGridLineStyle.Visible = false;
            this.graphAxis56.Name = "GraphAxis2";
            // The numeric scale on the angle is what turns each series' share into a sweep of the
            // circle.
            this.graphAxis56.Scale = numericalScale1;
            // Both polar axes are hidden, so no labels or ticks surround the ring.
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
            // No spacing slots around the category, so the one category fills the whole radial
            // span.
            categoryScale1.SpacingSlotCount = 0D;
            // The category scale on the radius is what gives the single category its ring band.
            this.graphAxis55.Scale = categoryScale1;
            this.graphAxis55.Style.Visible = false;
            // 
            // barSeries9
            // 
            this.barSeries9.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries9.CategoryGroup = graphGroup1;
            this.barSeries9.CoordinateSystem = this.polarCoordinateSystem12;
            // Each slice is labelled with its raw Total, not with its percentage share.
            this.barSeries9.DataPointLabel = "= Fields.Total";
            // The legend entry names the series by the same field it is grouped on, so each
            // slice's legend text matches its key.
            this.barSeries9.LegendItem.Value = "= Fields.Value";
            this.barSeries9.SeriesGroup = graphGroup2;
            // Total is the value that gets stacked and scaled to the circle.
            this.barSeries9.X = "= Fields.Total";
            // 
            // panelPopularProducts
            // 
            this.panelPopularProducts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularProductsDescription,
            this.txtPopularProductsTitle,
            this.shape11,
            this.grphPopularProducts});
            // Starts at 73.150 in. Its height of 21.336 cm is 8.400 in, so it ends near 81.550 in,
            // just above the FAQ panel at 81.693 in.
            this.panelPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.941853719879873E-05D), Telerik.Reporting.Drawing.Unit.Inch(73.14958953857422D));
            this.panelPopularProducts.Name = "panelPopularProducts";
            // Width matches the other panels so that the left and right edges line up down the
            // page.
            this.panelPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656), Telerik.Reporting.Drawing.Unit.Cm(21.336118698120117));
            // 
            // txtPopularProductsDescription
            // 
            this.txtPopularProductsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468));
            this.txtPopularProductsDescription.Name = "txtPopularProductsDescription";
            this.txtPopularProductsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059));
            this.txtPopularProductsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularProductsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularProductsDescription.Value = "Popular products description";
            // 
            // txtPopularProductsTitle
            // 
            this.txtPopularProductsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtPopularProductsTitle.Name = "txtPopularProductsTitle";
            this.txtPopularProductsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPopularProductsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularProductsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularProductsTitle.Style.Font.Strikeout = false;
            this.txtPopularProductsTitle.Style.Font.Underline = false;
            this.txtPopularProductsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularProductsTitle.Value = "Popular products";
            // 
            // shape11
            // 
            this.shape11.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape11.Name = "shape11";
            this.shape11.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape11.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape11.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape11.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularProducts
            // 
            this.grphPopularProducts.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularProductItemList"));
            // One category per distinct Title. Duplicate titles are merged into one category.
            graphGroup3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup3.Name = "titleGroup";
            // Categories are ordered by ascending Count along the category axis. For counts 15, 4
            // and 9, the order becomes 4, 9, 15.
            graphGroup3.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularProducts.CategoryGroups.Add(graphGroup3);
            // A two-colour palette. Series take these colours in turn, so with five titles the
            // colours run first, second, first, second, first.
            colorPalette1.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette1.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularProducts.ColorPalette = colorPalette1;
            // A cartesian system with a numeric X axis and a category Y axis, which lays the bars
            // out horizontally.
            this.grphPopularProducts.CoordinateSystems.Add(this.cartesianCoordinateSystem7);
            this.grphPopularProducts.DataSource = null;
            this.grphPopularProducts.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Starts at 2.132 cm down. With its 18.542 cm height the chart ends at 20.674 cm,
            // inside the 21.336 cm panel.
            this.grphPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001809278037399D), Telerik.Reporting.Drawing.Unit.Cm(2.1319499015808105D));
            this.grphPopularProducts.Name = "grphPopularProducts";
            this.grphPopularProducts.NoDataMessage = "";
            this.grphPopularProducts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularProducts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularProducts.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularProducts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularProducts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularProducts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularProducts.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The single bar series, split by the series group below.
            this.grphPopularProducts.Series.Add(this.barSeries11);
            // Grouping the series by Title as well gives each title its own series. That is what
            // lets the palette colour the bars differently.
            graphGroup4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup4.Name = "titleGroup1";
            // The same ascending Count order as the category group, so series order follows
            // category order.
            graphGroup4.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularProducts.SeriesGroups.Add(graphGroup4);
            // A tall 18.54 cm chart, which leaves room for many category rows before the labels
            // crowd together.
            this.grphPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117), Telerik.Reporting.Drawing.Unit.Cm(18.542001724243164D));
            this.grphPopularProducts.Style.Font.Name = "Century Gothic";
            this.grphPopularProducts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularProducts.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // Hidden title, as on the other charts.
            graphTitle2.Position = Telerik.Reporting.GraphItemPosition.Bottom;
            graphTitle2.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle2.Style.Visible = false;
            graphTitle2.Text = "graph1";
            this.grphPopularProducts.Titles.Add(graphTitle2);
            // 
            // cartesianCoordinateSystem7
            // 
            this.cartesianCoordinateSystem7.Name = "cartesianCoordinateSystem7";
            // X gets the numeric scale and Y gets the category scale. This is the pairing that
            // makes the bars horizontal.
            this.cartesianCoordinateSystem7.XAxis = this.graphAxis59;
            this.cartesianCoordinateSystem7.YAxis = this.graphAxis60;
            // 
            // graphAxis59
            // 
            this.graphAxis59.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis59.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis59.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis59.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis59.MinorGridLineStyle.Visible = false;
            this.graphAxis59.Name = "graphAxis59";
            // The numeric scale along X measures the Count values.
            this.graphAxis59.Scale = numericalScale2;
            // 
            // graphAxis60
            // 
            this.graphAxis60.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis60.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // Caps the room the category labels may take at 2.5 in. That leaves about 5 in of the
            // 7.7 in chart width, less padding, for the bars even when titles are long.
            this.graphAxis60.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis60.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis60.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis60.MinorGridLineStyle.Visible = false;
            this.graphAxis60.Name = "graphAxis60";
            // The category scale along Y lists one slot per title.
            this.graphAxis60.Scale = categoryScale2;
            // 
            // barSeries11
            // 
            this.barSeries11.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            // The category group for the series is a separate instance defined the same way as the
            // graph's category group: grouped by Title and sorted by Count ascending.
            graphGroup5.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup5.Name = "titleGroup";
            graphGroup5.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries11.CategoryGroup = graphGroup5;
            this.barSeries11.CoordinateSystem = this.cartesianCoordinateSystem7;
            // The bar is labelled with its count, read from the same field that sets its length.
            this.barSeries11.DataPointLabel = "= (Fields.Count)";
            // InsideEnd draws the label inside the bar, near its far end, in bold as set next.
            this.barSeries11.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.InsideEnd;
            this.barSeries11.DataPointLabelStyle.Font.Bold = true;
            this.barSeries11.DataPointLabelStyle.Visible = true;
            // Zero line width draws no outline around the bars.
            this.barSeries11.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries11.DataPointStyle.Visible = true;
            // The legend entries are hidden. The titles still appear, but only as category-axis
            // labels.
            this.barSeries11.LegendItem.Style.Visible = false;
            this.barSeries11.LegendItem.Value = "= Fields.Title";
            this.barSeries11.Name = "barSeries11";
            // The series group, again a separate instance that matches the graph's series group.
            graphGroup6.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup6.Name = "titleGroup1";
            graphGroup6.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries11.SeriesGroup = graphGroup6;
            // Count along the numeric X axis sets each bar's length.
            this.barSeries11.X = "= (Fields.Count)";
            // 
            // panelPopularFaq
            // 
            this.panelPopularFaq.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularFaqDescription,
            this.txtPopularFaqTitle,
            this.shape12,
            this.grphPopularFaqs});
            // Starts at 81.693 in, after the products panel. Its 20.828 cm height is 8.200 in, so
            // it ends near 89.893 in.
            this.panelPopularFaq.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.941853719879873E-05D), Telerik.Reporting.Drawing.Unit.Inch(81.69292449951172D));
            this.panelPopularFaq.Name = "panelPopularFaq";
            this.panelPopularFaq.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656), Telerik.Reporting.Drawing.Unit.Cm(20.82813835144043));
            // 
            // txtPopularFaqDescription
            // 
            this.txtPopularFaqDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468));
            this.txtPopularFaqDescription.Name = "txtPopularFaqDescription";
            this.txtPopularFaqDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059));
            this.txtPopularFaqDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularFaqDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Literal text, not an expression.
            this.txtPopularFaqDescription.Value = "Popular FAQs description";
            // 
            // txtPopularFaqTitle
            // 
            this.txtPopularFaqTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtPopularFaqTitle.Name = "txtPopularFaqTitle";
            this.txtPopularFaqTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPopularFaqTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularFaqTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularFaqTitle.Style.Font.Strikeout = false;
            this.txtPopularFaqTitle.Style.Font.Underline = false;
            this.txtPopularFaqTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularFaqTitle.Value = "Popular FAQs";
            // 
            // shape12
            // 
            this.shape12.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape12.Name = "shape12";
            this.shape12.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape12.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape12.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape12.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularFaqs
            // 
            this.grphPopularFaqs.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularFaqItemList"));
            // One category per distinct Title, ordered by ascending Count. This group instance is
            // also used directly as the series' category group below.
            graphGroup7.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup7.Name = "titleGroup";
            graphGroup7.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularFaqs.CategoryGroups.Add(graphGroup7);
            // The same two-colour palette as the products chart, so the two charts look the same.
            colorPalette2.Colors.Add(System.Drawing.Color.SteelBlue);
            colorPalette2.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularFaqs.ColorPalette = colorPalette2;
            // A horizontal bar layout through its own cartesian system and axes.
            this.grphPopularFaqs.CoordinateSystems.Add(this.cartesianCoordinateSystem9);
            this.grphPopularFaqs.DataSource = null;
            this.grphPopularFaqs.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Starts at 1.9951 cm down, at the bottom of the description. With its 18.54 cm height
            // the chart ends at 20.535 cm, inside the 20.828 cm panel.
            this.grphPopularFaqs.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010001560440286994D), Telerik.Reporting.Drawing.Unit.Cm(1.9951494932174683D));
            this.grphPopularFaqs.Name = "grphPopularFaqs";
            this.grphPopularFaqs.NoDataMessage = "";
            this.grphPopularFaqs.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPopularFaqs.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularFaqs.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularFaqs.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularFaqs.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularFaqs.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularFaqs.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularFaqs.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The single series, split per title by the series group.
            this.grphPopularFaqs.Series.Add(this.barSeries12);
            // The group is added here and its grouping and sorting are filled in further down. It
            // is a reference, so those later changes still reach the chart before it renders.
            this.grphPopularFaqs.SeriesGroups.Add(graphGroup8);
            // Close to the products chart size, so the two panels look alike.
            this.grphPopularFaqs.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557899475097656), Telerik.Reporting.Drawing.Unit.Cm(18.540000915527344D));
            this.grphPopularFaqs.Style.Font.Name = "Century Gothic";
            this.grphPopularFaqs.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularFaqs.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularFaqs.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // Hidden title, as on the other charts.
            graphTitle3.Position = Telerik.Reporting.GraphItemPosition.Bottom;
            graphTitle3.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle3.Style.Visible = false;
            graphTitle3.Text = "graph1";
            this.grphPopularFaqs.Titles.Add(graphTitle3);
            // 
            // cartesianCoordinateSystem9
            // 
            this.cartesianCoordinateSystem9.Name = "cartesianCoordinateSystem7";
            // The numeric axis goes on X and the category axis on Y, giving horizontal bars.
            this.cartesianCoordinateSystem9.XAxis = this.graphAxis61;
            this.cartesianCoordinateSystem9.YAxis = this.graphAxis62;
            // 
            // graphAxis61
            // 
            this.graphAxis61.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis61.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis61.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis61.MinorGridLineStyle.Visible = false;
            this.graphAxis61.Name = "graphAxis59";
            // The numeric scale for the Count values.
            this.graphAxis61.Scale = numericalScale3;
            // 
            // graphAxis62
            // 
            this.graphAxis62.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis62.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // The same 2.5 in cap on label space as the products chart.
            this.graphAxis62.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis62.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis62.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis62.MinorGridLineStyle.Visible = false;
            this.graphAxis62.Name = "graphAxis60";
            // The category scale, one slot per title.
            this.graphAxis62.Scale = categoryScale3;
            // 
            // barSeries12
            // 
            this.barSeries12.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            // This is the instance registered in the graph's CategoryGroups, so the series'
            // categories follow its Title grouping and Count order.
            this.barSeries12.CategoryGroup = graphGroup7;
            this.barSeries12.CoordinateSystem = this.cartesianCoordinateSystem9;
            // The count label is drawn inside the bar near its end, in bold.
            this.barSeries12.DataPointLabel = "= (Fields.Count)";
            this.barSeries12.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.InsideEnd;
            this.barSeries12.DataPointLabelStyle.Font.Bold = true;
            this.barSeries12.DataPointLabelStyle.Visible = true;
            this.barSeries12.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries12.DataPointStyle.Visible = true;
            // The legend entries are hidden, and the titles show as axis labels.
            this.barSeries12.LegendItem.Style.Visible = false;
            this.barSeries12.LegendItem.Value = "= Fields.Title";
            this.barSeries12.Name = "barSeries11";
            // Filled in after the group was added to the chart's SeriesGroups. One series per
            // distinct Title, ordered by ascending Count.
            graphGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup8.Name = "titleGroup1";
            graphGroup8.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries12.SeriesGroup = graphGroup8;
            // Count sets each bar's length along X.
            this.barSeries12.X = "= (Fields.Count)";
            // 
            // panelEmployeeSummary
            // 
            this.panelEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shape17,
            this.txtEmployeeSummaryTitle,
            this.txtEmployeeSummaryDescription,
            this.tblEmployeeSummary,
            this.tblQuestionWiseEmployeeSummary,
            this.txtQuestionWiseEmployeeSummaryDescription,
            this.shape19,
            this.txtQuestionWiseEmployeeSummaryTitle,
            this.tblProductWiseEmployeeSummary,
            this.txtProductWiseEmployeeSummaryDescription,
            this.shape18,
            this.txtProductWiseEmployeeSummaryTitle,
            this.txtThemeWiseEmployeeSummaryTitle,
            this.shape21,
            this.txtThemeWiseEmployeeSummaryDescription,
            this.tblThemeWiseEmployeeSummary,
            this.txtQuestionAnswerWiseEmployeeSummaryTitle,
            this.shape23,
            this.txtQuestionAnswerWiseEmployeeSummaryDescription,
            this.tblQuestionAnswerWiseEmployeeSummary});
            // Offset in centimetres, unlike the inch offsets of the earlier panels: 273 cm is
            // about 107.48 in.
            this.panelEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(273.00006103515625D));
            this.panelEmployeeSummary.Name = "panelEmployeeSummary";
            // Width 20.169 cm, wider than the 19.571 cm of the other panels.
            this.panelEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.168991088867188), Telerik.Reporting.Drawing.Unit.Cm(21.335813522338867));
            // 
            // shape17
            // 
            this.shape17.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7617881298065186));
            this.shape17.Name = "shape17";
            this.shape17.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape17.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape17.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtEmployeeSummaryTitle
            // 
            this.txtEmployeeSummaryTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.091583251953125D));
            this.txtEmployeeSummaryTitle.Name = "txtEmployeeSummaryTitle";
            this.txtEmployeeSummaryTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same RGB title colour as the other section headings.
            this.txtEmployeeSummaryTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmployeeSummaryTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmployeeSummaryTitle.Style.Font.Strikeout = false;
            this.txtEmployeeSummaryTitle.Style.Font.Underline = false;
            // The title text sits at the bottom of its box, against the divider below.
            this.txtEmployeeSummaryTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
        }
    }
}

namespace Dorneno.Kcs.Reports.Native {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    
    
    /// <summary>
    /// Summary description for GeneralQuarterlyReport.
    /// </summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report {
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeCasesHandlingTimeCounterAndPopularProducts() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralQuarterlyReport));
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup categoryGroup12 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphItemTitle12 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale12 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale12 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup seriesGroup12 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup15 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette paletteRepository4 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphGroup seriesGroup13 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphItemTitle13 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale13 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale13 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup16 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup seriesGroup14 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphTitle graphItemTitle15 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.GraphTitle graphItemTitle16 = new Telerik.Reporting.GraphTitle();
            // 
            // tblCallbackFailedAttempts
            // 
            this.tblCallbackFailedAttempts.Name = "tblCallbackFailedAttempts";
            this.tblCallbackFailedAttempts.NoDataMessage = "";
            this.tblCallbackFailedAttempts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackFailedAttempts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCallbackFailedAttempts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackFailedAttempts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup1.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup1.Name = "Detail";
            this.tblCallbackFailedAttempts.RowGroups.Add(tableGroup1);
            this.tblCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.075509071350098D), Telerik.Reporting.Drawing.Unit.Cm(1.5239989757537842D));
            this.tblCallbackFailedAttempts.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackFailedAttempts.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackFailedAttempts.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackFailedAttempts.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblCallbackFailedAttempts.Style.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.StyleName = "Normal.TableNormal";
            // 
            // textBox71
            // 
            this.textBox71.KeepTogether = false;
            this.textBox71.Name = "textBox71";
            this.textBox71.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.7363481521606445D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox71.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox71.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox71.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox71.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox71.Style.Font.Name = "Century Gothic";
            this.textBox71.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox71.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox71.StyleName = "Normal.TableBody";
            this.textBox71.Value = "= Fields.Topic";
            // 
            // textBox72
            // 
            this.textBox72.KeepTogether = false;
            this.textBox72.Name = "textBox72";
            this.textBox72.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3388514518737793D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox72.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox72.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox72.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox72.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox72.Style.Font.Name = "Century Gothic";
            this.textBox72.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox72.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox72.StyleName = "Normal.TableBody";
            this.textBox72.Value = "= Fields.Total";
            // 
            // textBox73
            // 
            this.textBox73.Format = "{0:0.00}";
            this.textBox73.KeepTogether = false;
            this.textBox73.Name = "textBox73";
            this.textBox73.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.000309944152832D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox73.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox73.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox73.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox73.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox73.Style.Font.Name = "Century Gothic";
            this.textBox73.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox73.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox73.StyleName = "Normal.TableBody";
            this.textBox73.Value = "= Fields.Percentage";
            // 
            // txtTotalFailedAttemptsCount
            // 
            this.txtTotalFailedAttemptsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(14.986000061035156D), Telerik.Reporting.Drawing.Unit.Cm(3.1169996261596679D));
            this.txtTotalFailedAttemptsCount.Name = "txtTotalFailedAttemptsCount";
            this.txtTotalFailedAttemptsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0480003356933594D), Telerik.Reporting.Drawing.Unit.Cm(1.0159974098205566D));
            this.txtTotalFailedAttemptsCount.Style.Font.Bold = true;
            this.txtTotalFailedAttemptsCount.Style.Font.Name = "Century Gothic";
            this.txtTotalFailedAttemptsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.txtTotalFailedAttemptsCount.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttemptsCount.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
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
            this.panelTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.941853719879873E-05D), Telerik.Reporting.Drawing.Unit.Inch(70.92513275146484D));
            this.panelTotalCreatedCasesDocuments.Name = "panelTotalCreatedCasesDocuments";
            this.panelTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(9.312939643859863D));
            // 
            // txtTotalCreatedCasesDocumentsDescription
            // 
            this.txtTotalCreatedCasesDocumentsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.9947748184204102D));
            this.txtTotalCreatedCasesDocumentsDescription.Name = "txtTotalCreatedCasesDocumentsDescription";
            this.txtTotalCreatedCasesDocumentsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Name = "Century Gothic";
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalCreatedCasesDocumentsDescription.Value = "Created cases/documents description";
            // 
            // txtTotalCreatedCasesDocumentsTitle
            // 
            this.txtTotalCreatedCasesDocumentsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.48326110839843751D));
            this.txtTotalCreatedCasesDocumentsTitle.Name = "txtTotalCreatedCasesDocumentsTitle";
            this.txtTotalCreatedCasesDocumentsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Strikeout = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Underline = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtTotalCreatedCasesDocumentsTitle.Value = "Number of created cases/documents";
            // 
            // shape10
            // 
            this.shape10.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.7778161764144897D));
            this.shape10.Name = "shape10";
            this.shape10.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape10.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape10.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape10.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblTotalCreatedCasesDocuments
            // 
            this.tblTotalCreatedCasesDocuments.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CreatedCasesAndDocumentsCount"));
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1127498149871826D)));
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9804563522338867D)));
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.799165964126587D)));
            this.tblTotalCreatedCasesDocuments.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 0, this.textBox77);
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 1, this.textBox78);
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 2, this.textBox79);
            tableGroup2.ReportItem = this.textBox80;
            tableGroup3.ReportItem = this.textBox81;
            tableGroup4.Name = "group";
            tableGroup4.ReportItem = this.textBox82;
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup2);
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup3);
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup4);
            this.tblTotalCreatedCasesDocuments.DataSource = null;
            this.tblTotalCreatedCasesDocuments.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox77,
                        this.textBox78,
                        this.textBox79,
                        this.textBox80,
                        this.textBox81,
                        this.textBox82});
            this.tblTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(3.3018171787261963D));
            this.tblTotalCreatedCasesDocuments.Name = "tblTotalCreatedCasesDocuments";
            tableGroup5.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup5.Name = "Detail";
            this.tblTotalCreatedCasesDocuments.RowGroups.Add(tableGroup5);
            this.tblTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.892372131347656D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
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
            this.textBox77.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.112750291824341D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox77.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox77.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox77.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox77.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox77.Style.Font.Name = "Century Gothic";
            this.textBox77.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox77.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox77.StyleName = "Normal.TableBody";
            this.textBox77.Value = "= Fields.Period";
            // 
            // textBox78
            // 
            this.textBox78.KeepTogether = false;
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9804577827453613D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox78.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox78.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox78.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox78.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox78.Style.Font.Name = "Century Gothic";
            this.textBox78.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox78.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox78.StyleName = "Normal.TableBody";
            this.textBox78.Value = "= Fields.TotalCaseCreated";
            // 
            // textBox79
            // 
            this.textBox79.KeepTogether = false;
            this.textBox79.Name = "textBox79";
            this.textBox79.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.799166202545166D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox79.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox79.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox79.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox79.Style.Font.Name = "Century Gothic";
            this.textBox79.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox79.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox79.StyleName = "Normal.TableBody";
            this.textBox79.Value = "= Fields.TotalDocumentCreated";
            // 
            // grphCreatedCasesDocumentsCount
            // 
            this.grphCreatedCasesDocumentsCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CreatedCasesAndDocumentsCountForChart"));
            categoryGroup12.Name = "ctgGrpCasesDocuments";
            this.grphCreatedCasesDocumentsCount.CategoryGroups.Add(categoryGroup12);
            this.grphCreatedCasesDocumentsCount.CoordinateSystems.Add(this.polarCoordinateSystem12);
            this.grphCreatedCasesDocumentsCount.DataSource = null;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphCreatedCasesDocumentsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.413999557495117D), Telerik.Reporting.Drawing.Unit.Cm(2.87868070602417D));
            this.grphCreatedCasesDocumentsCount.Name = "grphCreatedCasesDocumentsCount";
            this.grphCreatedCasesDocumentsCount.NoDataMessage = "";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphCreatedCasesDocumentsCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphCreatedCasesDocumentsCount.Series.Add(this.barSeries9);
            this.grphCreatedCasesDocumentsCount.SeriesGroups.Add(seriesGroup12);
            this.grphCreatedCasesDocumentsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.874126434326172D), Telerik.Reporting.Drawing.Unit.Cm(6.349999904632568D));
            this.grphCreatedCasesDocumentsCount.Style.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphItemTitle12.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphItemTitle12.Style.LineColor = System.Drawing.Color.LightGray;
            graphItemTitle12.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphItemTitle12.Style.Visible = false;
            graphItemTitle12.Text = "graph2";
            this.grphCreatedCasesDocumentsCount.Titles.Add(graphItemTitle12);
            // 
            // polarCoordinateSystem12
            // 
            this.polarCoordinateSystem12.AngularAxis = this.graphAxis56;
            this.polarCoordinateSystem12.Name = "polarCoordinateSystem12";
            this.polarCoordinateSystem12.RadialAxis = this.graphAxis55;
            this.graphAxis56.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis56.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis56.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis56.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis56.MinorGridLineStyle.Visible = false;
            this.graphAxis56.Name = "GraphAxis2";
            this.graphAxis56.Scale = numericalScale12;
            this.graphAxis56.Style.Visible = false;
            this.graphAxis55.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis55.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis55.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis55.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis55.MinorGridLineStyle.Visible = false;
            this.graphAxis55.Name = "GraphAxis1";
            categoryScale12.SpacingSlotCount = 0D;
            this.graphAxis55.Scale = categoryScale12;
            this.graphAxis55.Style.Visible = false;
            this.barSeries9.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries9.CategoryGroup = categoryGroup12;
            this.barSeries9.CoordinateSystem = this.polarCoordinateSystem12;
            this.barSeries9.DataPointLabel = "= Fields.Total";
            this.barSeries9.LegendItem.Value = "= Fields.Value";
            seriesGroup12.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            seriesGroup12.Name = "srsGrpCasesDocuments";
            this.barSeries9.SeriesGroup = seriesGroup12;
            this.barSeries9.X = "= Fields.Total";
            // 
            // panelPopularProducts
            // 
            this.panelPopularProducts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtPopularProductsDescription,
                        this.txtPopularProductsTitle,
                        this.shape11,
                        this.grphPopularProducts});
            this.panelPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(74.59169006347656D));
            this.panelPopularProducts.Name = "panelPopularProducts";
            this.panelPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(21.59000587463379D));
            // 
            // txtPopularProductsDescription
            // 
            this.txtPopularProductsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPopularProductsDescription.Name = "txtPopularProductsDescription";
            this.txtPopularProductsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPopularProductsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularProductsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularProductsDescription.Value = "Popular products description";
            // 
            // txtPopularProductsTitle
            // 
            this.txtPopularProductsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtPopularProductsTitle.Name = "txtPopularProductsTitle";
            this.txtPopularProductsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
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
            this.shape11.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape11.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape11.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularProducts
            // 
            this.grphPopularProducts.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularProductItemList"));
            graphGroup15.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup15.Name = "titleGroup";
            graphGroup15.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularProducts.CategoryGroups.Add(graphGroup15);
            paletteRepository4.Colors.Add(System.Drawing.Color.SteelBlue);
            paletteRepository4.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularProducts.ColorPalette = paletteRepository4;
            this.grphPopularProducts.CoordinateSystems.Add(this.cartesianCoordinateSystem7);
            this.grphPopularProducts.DataSource = null;
            this.grphPopularProducts.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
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
            this.grphPopularProducts.Series.Add(this.barSeries11);
            seriesGroup13.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            seriesGroup13.Name = "titleGroup1";
            seriesGroup13.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularProducts.SeriesGroups.Add(seriesGroup13);
            this.grphPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.557798385620117D), Telerik.Reporting.Drawing.Unit.Cm(18.542001724243164D));
            this.grphPopularProducts.Style.Font.Name = "Century Gothic";
            this.grphPopularProducts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularProducts.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphItemTitle13.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphItemTitle13.Style.LineColor = System.Drawing.Color.LightGray;
            graphItemTitle13.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphItemTitle13.Style.Visible = false;
            graphItemTitle13.Text = "graph1";
            this.grphPopularProducts.Titles.Add(graphItemTitle13);
            // 
            // cartesianCoordinateSystem7
            // 
            this.cartesianCoordinateSystem7.Name = "cartesianCoordinateSystem7";
            this.cartesianCoordinateSystem7.XAxis = this.graphAxis59;
            this.cartesianCoordinateSystem7.YAxis = this.graphAxis60;
            this.graphAxis59.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis59.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis59.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis59.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis59.MinorGridLineStyle.Visible = false;
            this.graphAxis59.Name = "graphAxis59";
            this.graphAxis59.Scale = numericalScale13;
            this.graphAxis60.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis60.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis60.MaxSize = Telerik.Reporting.Drawing.Unit.Inch(2.5D);
            this.graphAxis60.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis60.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis60.MinorGridLineStyle.Visible = false;
            this.graphAxis60.Name = "graphAxis60";
            this.graphAxis60.Scale = categoryScale13;
            this.barSeries11.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            graphGroup16.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            graphGroup16.Name = "titleGroup";
            graphGroup16.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries11.CategoryGroup = graphGroup16;
            this.barSeries11.CoordinateSystem = this.cartesianCoordinateSystem7;
            this.barSeries11.DataPointLabel = "= (Fields.Count)";
            this.barSeries11.DataPointLabelAlignment = Telerik.Reporting.BarDataPointLabelAlignment.Center;
            this.barSeries11.DataPointLabelStyle.Font.Bold = true;
            this.barSeries11.DataPointLabelStyle.Visible = true;
            this.barSeries11.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries11.DataPointStyle.Visible = true;
            this.barSeries11.LegendItem.Style.Visible = false;
            this.barSeries11.LegendItem.Value = "= Fields.Title";
            this.barSeries11.Name = "barSeries11";
            seriesGroup14.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            seriesGroup14.Name = "titleGroup1";
            seriesGroup14.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.barSeries11.SeriesGroup = seriesGroup14;
            this.barSeries11.X = "= (Fields.Count)";
            // 
            // panelHandlingTimeCounter
            // 
            this.panelHandlingTimeCounter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtTotalCounterContacts,
                        this.tblHandlingTimeCounter,
                        this.grphHandlingTimeCounter,
                        this.grphHandlingTimeCounter1,
                        this.shape16,
                        this.txtHandlingTimeCounterTitle,
                        this.txtHandlingTimeCounterDescription});
            this.panelHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(41.77164840698242D));
            this.panelHandlingTimeCounter.Name = "panelHandlingTimeCounter";
            this.panelHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(12.128012657165527D));
            this.panelHandlingTimeCounter.Style.BackgroundColor = System.Drawing.Color.White;
            this.panelHandlingTimeCounter.Style.Visible = false;
            // 
            // txtTotalCounterContacts
            // 
            this.txtTotalCounterContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(4.042834281921387D));
            this.txtTotalCounterContacts.Name = "txtTotalCounterContacts";
            this.txtTotalCounterContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalCounterContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalCounterContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalCounterContacts.Value = resources.GetString("txtTotalCounterContacts.Value");
            // 
            // tblHandlingTimeCounter
            // 
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.762524127960205D)));
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D)));
            this.tblHandlingTimeCounter.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.6061489582061768D)));
            this.tblHandlingTimeCounter.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257705688477D)));
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 0, this.textBox103);
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 1, this.textBox104);
            this.tblHandlingTimeCounter.Body.SetCellContent(0, 2, this.textBox105);
            tableGroup6.ReportItem = this.textBox106;
            tableGroup7.ReportItem = this.textBox107;
            tableGroup8.Name = "group2";
            tableGroup8.ReportItem = this.textBox108;
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup6);
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup7);
            this.tblHandlingTimeCounter.ColumnGroups.Add(tableGroup8);
            this.tblHandlingTimeCounter.DataSource = null;
            this.tblHandlingTimeCounter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox103,
                        this.textBox104,
                        this.textBox105,
                        this.textBox106,
                        this.textBox107,
                        this.textBox108});
            this.tblHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(2.323042869567871D));
            this.tblHandlingTimeCounter.Name = "tblHandlingTimeCounter";
            tableGroup10.Name = "group1";
            tableGroup9.ChildGroups.Add(tableGroup10);
            tableGroup9.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup9.Name = "Detail";
            this.tblHandlingTimeCounter.RowGroups.Add(tableGroup9);
            this.tblHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.673166275024414D), Telerik.Reporting.Drawing.Unit.Cm(1.4446263313293457D));
            this.tblHandlingTimeCounter.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimeCounter.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimeCounter.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeCounter.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblHandlingTimeCounter.Style.Font.Name = "Century Gothic";
            this.tblHandlingTimeCounter.StyleName = "Normal.TableNormal";
            // 
            // textBox103
            // 
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.762524366378784D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox103.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox103.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox103.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox103.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox103.Style.Font.Name = "Century Gothic";
            this.textBox103.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox103.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox103.StyleName = "Normal.TableBody";
            this.textBox103.Value = "= Fields.Value";
            // 
            // textBox104
            // 
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox104.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox104.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox104.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox104.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox104.Style.Font.Name = "Century Gothic";
            this.textBox104.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox104.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox104.StyleName = "Normal.TableBody";
            this.textBox104.Value = "= Fields.Value1";
            // 
            // textBox105
            // 
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.606149196624756D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox105.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox105.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox105.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox105.Style.Font.Name = "Century Gothic";
            this.textBox105.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox105.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox105.StyleName = "Normal.TableBody";
            this.textBox105.Value = "= (Fields.Value + Fields.Value1)";
            // 
            // grphHandlingTimeCounter
            // 
            this.grphHandlingTimeCounter.DataSource = null;
            this.grphHandlingTimeCounter.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.15999984741211D), Telerik.Reporting.Drawing.Unit.Cm(2.0055429935455322D));
            this.grphHandlingTimeCounter.Name = "grphHandlingTimeCounter";
            this.grphHandlingTimeCounter.NoDataMessage = "";
            this.grphHandlingTimeCounter.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeCounter.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeCounter.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeCounter.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeCounter.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeCounter.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.128128051757812D), Telerik.Reporting.Drawing.Unit.Cm(4.608846187591553D));
            this.grphHandlingTimeCounter.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimeCounter.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter.Style.Visible = false;
            graphItemTitle15.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphItemTitle15.Style.LineColor = System.Drawing.Color.LightGray;
            graphItemTitle15.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphItemTitle15.Style.Visible = false;
            graphItemTitle15.Text = "";
            this.grphHandlingTimeCounter.Titles.Add(graphItemTitle15);
            // 
            // grphHandlingTimeCounter1
            // 
            this.grphHandlingTimeCounter1.DataSource = null;
            this.grphHandlingTimeCounter1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(6.609292984008789D));
            this.grphHandlingTimeCounter1.Name = "grphHandlingTimeCounter1";
            this.grphHandlingTimeCounter1.NoDataMessage = "";
            this.grphHandlingTimeCounter1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeCounter1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeCounter1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeCounter1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeCounter1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeCounter1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeCounter1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphHandlingTimeCounter1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.989999771118164D), Telerik.Reporting.Drawing.Unit.Cm(5.079999923706055D));
            this.grphHandlingTimeCounter1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeCounter1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeCounter1.Style.Visible = true;
            graphItemTitle16.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphItemTitle16.Style.LineColor = System.Drawing.Color.LightGray;
            graphItemTitle16.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphItemTitle16.Text = "Average handling time";
            this.grphHandlingTimeCounter1.Titles.Add(graphItemTitle16);
        }
    }
}

namespace Dorneno.Kcs.Reports.Native
{
    partial class GeneralDailyReport {
        private void InitializeCallbackAttemptsCasesAndPopularProducts()
        {
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup21 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup22 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup23 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup24 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup ctgGrpCasesDocuments = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle5 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale graphAxis12Scale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale graphAxis11Scale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup srsGrpCasesDocuments = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup titleGroup = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.Drawing.ColorPalette grphPopularProductsColorPalette9 = new Telerik.Reporting.Drawing.ColorPalette();
            Telerik.Reporting.GraphGroup titleGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle6 = new Telerik.Reporting.GraphTitle();

            this.tblCallbackNotesAverageHandlingTime.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackNotesAverageHandlingTime.Style.Font.Name = "Century Gothic";
            this.tblCallbackNotesAverageHandlingTime.StyleName = "Normal.TableNormal";
            // 
            // textBox63
            // 
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2399997711181641D), Telerik.Reporting.Drawing.Unit.Cm(0.81999999284744263D));
            this.textBox63.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox63.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox63.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox63.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox63.Style.Font.Bold = true;
            this.textBox63.Style.Font.Name = "Century Gothic";
            this.textBox63.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.textBox63.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox63.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.textBox63.StyleName = "Normal.TableBody";
            this.textBox63.Value = "= Fields.AverageHandlingTime";
            // 
            // textBox64
            // 
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2399997711181641D), Telerik.Reporting.Drawing.Unit.Cm(0.81999999284744263D));
            this.textBox64.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox64.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox64.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox64.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox64.Style.Font.Bold = true;
            this.textBox64.Style.Font.Name = "Century Gothic";
            this.textBox64.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.textBox64.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox64.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.textBox64.StyleName = "Normal.TableBody";
            this.textBox64.Value = "= Fields.InLimitCount";
            // 
            // textBox65
            // 
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2399997711181641D), Telerik.Reporting.Drawing.Unit.Cm(0.81999999284744263D));
            this.textBox65.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox65.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox65.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox65.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox65.Style.Font.Bold = true;
            this.textBox65.Style.Font.Name = "Century Gothic";
            this.textBox65.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.textBox65.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox65.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.textBox65.StyleName = "Normal.TableBody";
            this.textBox65.Value = "= Fields.OutLimitCount";
            // 
            // textBox69
            // 
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.25D), Telerik.Reporting.Drawing.Unit.Cm(0.81999999284744263D));
            this.textBox69.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox69.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox69.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox69.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox69.Style.Font.Bold = true;
            this.textBox69.Style.Font.Name = "Century Gothic";
            this.textBox69.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(15D);
            this.textBox69.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox69.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.textBox69.StyleName = "Normal.TableBody";
            this.textBox69.Value = "= Fields.Total";
            // 
            // textBox93
            // 
            this.textBox93.Name = "textBox93";
            this.textBox93.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2399997711181641D), Telerik.Reporting.Drawing.Unit.Cm(0.49700000882148743D));
            this.textBox93.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox93.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox93.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox93.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox93.Style.Font.Bold = false;
            this.textBox93.Style.Font.Name = "Century Gothic";
            this.textBox93.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.textBox93.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.textBox93.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox93.StyleName = "Normal.TableBody";
            this.textBox93.Value = "(in dagen)";
            // 
            // txtCallbackNotesWithinTimePercentage
            // 
            this.txtCallbackNotesWithinTimePercentage.Name = "txtCallbackNotesWithinTimePercentage";
            this.txtCallbackNotesWithinTimePercentage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2399997711181641D), Telerik.Reporting.Drawing.Unit.Cm(0.49700000882148743D));
            this.txtCallbackNotesWithinTimePercentage.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.txtCallbackNotesWithinTimePercentage.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.txtCallbackNotesWithinTimePercentage.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.txtCallbackNotesWithinTimePercentage.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.txtCallbackNotesWithinTimePercentage.Style.Font.Bold = false;
            this.txtCallbackNotesWithinTimePercentage.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesWithinTimePercentage.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCallbackNotesWithinTimePercentage.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.txtCallbackNotesWithinTimePercentage.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCallbackNotesWithinTimePercentage.StyleName = "Normal.TableBody";
            // 
            // txtCallbackNotesOutsideTimePercentage
            // 
            this.txtCallbackNotesOutsideTimePercentage.Name = "txtCallbackNotesOutsideTimePercentage";
            this.txtCallbackNotesOutsideTimePercentage.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.2399997711181641D), Telerik.Reporting.Drawing.Unit.Cm(0.49700000882148743D));
            this.txtCallbackNotesOutsideTimePercentage.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.txtCallbackNotesOutsideTimePercentage.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.txtCallbackNotesOutsideTimePercentage.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.txtCallbackNotesOutsideTimePercentage.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.txtCallbackNotesOutsideTimePercentage.Style.Font.Bold = false;
            this.txtCallbackNotesOutsideTimePercentage.Style.Font.Name = "Century Gothic";
            this.txtCallbackNotesOutsideTimePercentage.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCallbackNotesOutsideTimePercentage.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.txtCallbackNotesOutsideTimePercentage.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCallbackNotesOutsideTimePercentage.StyleName = "Normal.TableBody";
            // 
            // textBox97
            // 
            this.textBox97.Name = "textBox97";
            this.textBox97.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.25D), Telerik.Reporting.Drawing.Unit.Cm(0.49700000882148743D));
            this.textBox97.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox97.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox97.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox97.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox97.Style.Font.Bold = false;
            this.textBox97.Style.Font.Name = "Century Gothic";
            this.textBox97.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.textBox97.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.textBox97.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox97.StyleName = "Normal.TableBody";
            // 
            // panelCallbackFailedAttempts
            // 
            this.panelCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCallbackFailedAttemptsDescription,
            this.txtCallbackFailedAttemptsTitle,
            this.shape9,
            this.txtTotalFailedAttempts,
            this.tblCallbackFailedAttempts,
            this.txtTotalFailedAttemptsCount});
            this.panelCallbackFailedAttempts.KeepTogether = true;
            this.panelCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(63.488998413085938D));
            this.panelCallbackFailedAttempts.Name = "panelCallbackFailedAttempts";
            this.panelCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(4.8260002136230469D));
            // 
            // txtCallbackFailedAttemptsDescription
            // 
            this.txtCallbackFailedAttemptsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(1.0210000276565552D));
            this.txtCallbackFailedAttemptsDescription.Name = "txtCallbackFailedAttemptsDescription";
            this.txtCallbackFailedAttemptsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtCallbackFailedAttemptsDescription.Style.Font.Name = "Century Gothic";
            this.txtCallbackFailedAttemptsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCallbackFailedAttemptsDescription.Value = "Failed attempts description";
            // 
            // txtCallbackFailedAttemptsTitle
            // 
            this.txtCallbackFailedAttemptsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D));
            this.txtCallbackFailedAttemptsTitle.Name = "txtCallbackFailedAttemptsTitle";
            this.txtCallbackFailedAttemptsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtCallbackFailedAttemptsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCallbackFailedAttemptsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCallbackFailedAttemptsTitle.Style.Font.Strikeout = false;
            this.txtCallbackFailedAttemptsTitle.Style.Font.Underline = false;
            this.txtCallbackFailedAttemptsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtCallbackFailedAttemptsTitle.Value = "Callback failed attempts";
            // 
            // shape9
            // 
            this.shape9.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.80400002002716064D));
            this.shape9.Name = "shape9";
            this.shape9.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape9.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape9.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape9.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtTotalFailedAttempts
            // 
            this.txtTotalFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.461999893188477D), Telerik.Reporting.Drawing.Unit.Cm(2.5820000171661377D));
            this.txtTotalFailedAttempts.Name = "txtTotalFailedAttempts";
            this.txtTotalFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.109000205993652D), Telerik.Reporting.Drawing.Unit.Cm(0.50800001621246338D));
            this.txtTotalFailedAttempts.Style.Font.Name = "Century Gothic";
            this.txtTotalFailedAttempts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalFailedAttempts.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtTotalFailedAttempts.Value = "Total failed attempts";
            // 
            // tblCallbackFailedAttempts
            // 
            this.tblCallbackFailedAttempts.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerCallbackAttempt"));
            Telerik.Reporting.TableBodyColumn tableBodyColumn13 = new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.7360000610351562D));
            Telerik.Reporting.TableBodyColumn tableBodyColumn14 = new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3389997482299805D));
            Telerik.Reporting.TableBodyColumn tableBodyColumn15 = new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3D));
            this.tblCallbackFailedAttempts.Body.Columns.Add(tableBodyColumn13);
            this.tblCallbackFailedAttempts.Body.Columns.Add(tableBodyColumn14);
            this.tblCallbackFailedAttempts.Body.Columns.Add(tableBodyColumn15);
            Telerik.Reporting.TableBodyRow tableBodyRow13 = new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.tblCallbackFailedAttempts.Body.Rows.Add(tableBodyRow13);
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 0, this.textBox71);
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 1, this.textBox72);
            this.tblCallbackFailedAttempts.Body.SetCellContent(0, 2, this.textBox73);
            tableGroup17.ReportItem = this.textBox74;
            tableGroup18.ReportItem = this.textBox75;
            tableGroup19.ReportItem = this.textBox76;
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup17);
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup18);
            this.tblCallbackFailedAttempts.ColumnGroups.Add(tableGroup19);
            this.tblCallbackFailedAttempts.DataSource = null;
            this.tblCallbackFailedAttempts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox71,
            this.textBox72,
            this.textBox73,
            this.textBox74,
            this.textBox75,
            this.textBox76});
            this.tblCallbackFailedAttempts.KeepTogether = false;
            this.tblCallbackFailedAttempts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2540000081062317D), Telerik.Reporting.Drawing.Unit.Cm(2.3550000190734863D));
            this.tblCallbackFailedAttempts.Name = "tblCallbackFailedAttempts";
            this.tblCallbackFailedAttempts.NoDataMessage = "";
            this.tblCallbackFailedAttempts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.tblCallbackFailedAttempts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCallbackFailedAttempts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCallbackFailedAttempts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup20.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup20.Name = "Detail";
            this.tblCallbackFailedAttempts.RowGroups.Add(tableGroup20);
            this.tblCallbackFailedAttempts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.074999809265137D), Telerik.Reporting.Drawing.Unit.Cm(1.5240000486373901D));
            this.tblCallbackFailedAttempts.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCallbackFailedAttempts.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCallbackFailedAttempts.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.tblCallbackFailedAttempts.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCallbackFailedAttempts.Style.Font.Name = "Century Gothic";
            this.tblCallbackFailedAttempts.StyleName = "Normal.TableNormal";
            // 
            // textBox71
            // 
            this.textBox71.KeepTogether = false;
            this.textBox71.Name = "textBox71";
            this.textBox71.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.7360000610351562D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox71.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox71.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox71.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox71.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            this.textBox72.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3389999866485596D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox72.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox72.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox72.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox72.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            this.textBox73.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox73.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox73.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox73.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox73.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox73.Style.Font.Name = "Century Gothic";
            this.textBox73.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox73.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox73.StyleName = "Normal.TableBody";
            this.textBox73.Value = "= Fields.Percentage";
            // 
            // txtTotalFailedAttemptsCount
            // 
            this.txtTotalFailedAttemptsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(14.986000061035156D), Telerik.Reporting.Drawing.Unit.Cm(3.117000102996826D));
            this.txtTotalFailedAttemptsCount.Name = "txtTotalFailedAttemptsCount";
            this.txtTotalFailedAttemptsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0480000972747803D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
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
            this.panelTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(65.614997863769531D));
            this.panelTotalCreatedCasesDocuments.Name = "panelTotalCreatedCasesDocuments";
            this.panelTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(9.3129997253417969D));
            // 
            // txtTotalCreatedCasesDocumentsDescription
            // 
            this.txtTotalCreatedCasesDocumentsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(1.9950000047683716D));
            this.txtTotalCreatedCasesDocumentsDescription.Name = "txtTotalCreatedCasesDocumentsDescription";
            this.txtTotalCreatedCasesDocumentsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Name = "Century Gothic";
            this.txtTotalCreatedCasesDocumentsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtTotalCreatedCasesDocumentsDescription.Value = "Created cases/documents description";
            // 
            // txtTotalCreatedCasesDocumentsTitle
            // 
            this.txtTotalCreatedCasesDocumentsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.48300001025199890D));
            this.txtTotalCreatedCasesDocumentsTitle.Name = "txtTotalCreatedCasesDocumentsTitle";
            this.txtTotalCreatedCasesDocumentsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Strikeout = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.Font.Underline = false;
            this.txtTotalCreatedCasesDocumentsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtTotalCreatedCasesDocumentsTitle.Value = "Number of created cases/documents";
            // 
            // shape10
            // 
            this.shape10.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.777999997138977D));
            this.shape10.Name = "shape10";
            this.shape10.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape10.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape10.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape10.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblTotalCreatedCasesDocuments
            // 
            this.tblTotalCreatedCasesDocuments.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CreatedCasesAndDocumentsCount"));
            Telerik.Reporting.TableBodyColumn tableBodyColumn16 = new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1130001544952393D));
            Telerik.Reporting.TableBodyColumn tableBodyColumn17 = new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.9800000190734863D));
            Telerik.Reporting.TableBodyColumn tableBodyColumn18 = new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7990000247955322D));
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(tableBodyColumn16);
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(tableBodyColumn17);
            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(tableBodyColumn18);
            Telerik.Reporting.TableBodyRow tableBodyRow14 = new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6830000877380371D));
            this.tblTotalCreatedCasesDocuments.Body.Rows.Add(tableBodyRow14);
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 0, this.textBox77);
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 1, this.textBox78);
            this.tblTotalCreatedCasesDocuments.Body.SetCellContent(0, 2, this.textBox79);
            tableGroup21.ReportItem = this.textBox80;
            tableGroup22.ReportItem = this.textBox81;
            tableGroup23.Name = "group";
            tableGroup23.ReportItem = this.textBox82;
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup21);
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup22);
            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup23);
            this.tblTotalCreatedCasesDocuments.DataSource = null;
            this.tblTotalCreatedCasesDocuments.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox77,
            this.textBox78,
            this.textBox79,
            this.textBox80,
            this.textBox81,
            this.textBox82});
            this.tblTotalCreatedCasesDocuments.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2540000081062317D), Telerik.Reporting.Drawing.Unit.Cm(3.302000045776367D));
            this.tblTotalCreatedCasesDocuments.Name = "tblTotalCreatedCasesDocuments";
            tableGroup24.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup24.Name = "Detail";
            this.tblTotalCreatedCasesDocuments.RowGroups.Add(tableGroup24);
            this.tblTotalCreatedCasesDocuments.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.892000198364258D), Telerik.Reporting.Drawing.Unit.Cm(1.4450000524520874D));
            this.tblTotalCreatedCasesDocuments.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblTotalCreatedCasesDocuments.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblTotalCreatedCasesDocuments.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.tblTotalCreatedCasesDocuments.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblTotalCreatedCasesDocuments.Style.Font.Name = "Century Gothic";
            this.tblTotalCreatedCasesDocuments.StyleName = "Normal.TableNormal";
            // 
            // textBox77
            // 
            this.textBox77.KeepTogether = false;
            this.textBox77.Name = "textBox77";
            this.textBox77.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.11299991607666D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox77.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox77.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox77.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox77.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            this.textBox78.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9800000190734863D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox78.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox78.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox78.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox78.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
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
            this.textBox79.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7990000247955322D), Telerik.Reporting.Drawing.Unit.Cm(0.68300002813339233D));
            this.textBox79.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox79.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox79.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox79.Style.Font.Name = "Century Gothic";
            this.textBox79.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox79.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox79.StyleName = "Normal.TableBody";
            this.textBox79.Value = "= Fields.TotalDocumentCreated";
            // 
            // grphCreatedCasesDocumentsCount
            // 
            this.grphCreatedCasesDocumentsCount.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.CreatedCasesAndDocumentsCountForChart"));
            ctgGrpCasesDocuments.Name = "ctgGrpCasesDocuments";
            this.grphCreatedCasesDocumentsCount.CategoryGroups.Add(ctgGrpCasesDocuments);
            this.grphCreatedCasesDocumentsCount.CoordinateSystems.Add(this.polarCoordinateSystem12);
            this.grphCreatedCasesDocumentsCount.DataSource = null;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphCreatedCasesDocumentsCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(10.413999557495117D), Telerik.Reporting.Drawing.Unit.Cm(2.8789999485015869D));
            this.grphCreatedCasesDocumentsCount.Name = "grphCreatedCasesDocumentsCount";
            this.grphCreatedCasesDocumentsCount.NoDataMessage = "";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphCreatedCasesDocumentsCount.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphCreatedCasesDocumentsCount.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphCreatedCasesDocumentsCount.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphCreatedCasesDocumentsCount.Series.Add(this.barSeries9);
            this.grphCreatedCasesDocumentsCount.SeriesGroups.Add(srsGrpCasesDocuments);
            this.grphCreatedCasesDocumentsCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.8739995956420898D), Telerik.Reporting.Drawing.Unit.Cm(6.3499999046325684D));
            this.grphCreatedCasesDocumentsCount.Style.Font.Name = "Century Gothic";
            this.grphCreatedCasesDocumentsCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphCreatedCasesDocumentsCount.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle5.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle5.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle5.Style.Visible = false;
            graphTitle5.Text = "graph2";
            this.grphCreatedCasesDocumentsCount.Titles.Add(graphTitle5);
            this.polarCoordinateSystem12.AngularAxis = this.graphAxis56;
            this.polarCoordinateSystem12.Name = "polarCoordinateSystem12";
            this.polarCoordinateSystem12.RadialAxis = this.graphAxis55;
            this.graphAxis56.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis56.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis56.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis56.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis56.MinorGridLineStyle.Visible = false;
            this.graphAxis56.Name = "GraphAxis2";
            this.graphAxis56.Scale = graphAxis12Scale1;
            this.graphAxis56.Style.Visible = false;
            this.graphAxis55.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis55.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis55.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis55.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis55.MinorGridLineStyle.Visible = false;
            this.graphAxis55.Name = "GraphAxis1";
            graphAxis11Scale1.SpacingSlotCount = 0D;
            this.graphAxis55.Scale = graphAxis11Scale1;
            this.graphAxis55.Style.Visible = false;
            this.barSeries9.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries9.CategoryGroup = ctgGrpCasesDocuments;
            this.barSeries9.CoordinateSystem = this.polarCoordinateSystem12;
            this.barSeries9.DataPointLabel = "= Fields.Total";
            this.barSeries9.LegendItem.Value = "= Fields.Value";
            srsGrpCasesDocuments.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Value"));
            srsGrpCasesDocuments.Name = "srsGrpCasesDocuments";
            this.barSeries9.SeriesGroup = srsGrpCasesDocuments;
            this.barSeries9.X = "= Fields.Total";
            // 
            // panelPopularProducts
            // 
            this.panelPopularProducts.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPopularProductsDescription,
            this.txtPopularProductsTitle,
            this.shape11,
            this.grphPopularProducts});
            this.panelPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.0099999997764825821D), Telerik.Reporting.Drawing.Unit.Inch(69.472999572753906D));
            this.panelPopularProducts.Name = "panelPopularProducts";
            this.panelPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(21.590000152587891D));
            // 
            // txtPopularProductsDescription
            // 
            this.txtPopularProductsDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtPopularProductsDescription.Name = "txtPopularProductsDescription";
            this.txtPopularProductsDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(1.0160000324249268D));
            this.txtPopularProductsDescription.Style.Font.Name = "Century Gothic";
            this.txtPopularProductsDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtPopularProductsDescription.Value = "Popular products description";
            // 
            // txtPopularProductsTitle
            // 
            this.txtPopularProductsTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.082999996840953827D));
            this.txtPopularProductsTitle.Name = "txtPopularProductsTitle";
            this.txtPopularProductsTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtPopularProductsTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPopularProductsTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPopularProductsTitle.Style.Font.Strikeout = false;
            this.txtPopularProductsTitle.Style.Font.Underline = false;
            this.txtPopularProductsTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtPopularProductsTitle.Value = "Popular products";
            // 
            // shape11
            // 
            this.shape11.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.shape11.Name = "shape11";
            this.shape11.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape11.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.071999996900558472D));
            this.shape11.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape11.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphPopularProducts
            // 
            this.grphPopularProducts.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.TopPopularProductItemList"));
            titleGroup.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            titleGroup.Name = "titleGroup";
            titleGroup.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularProducts.CategoryGroups.Add(titleGroup);
            grphPopularProductsColorPalette9.Colors.Add(System.Drawing.Color.SteelBlue);
            grphPopularProductsColorPalette9.Colors.Add(System.Drawing.Color.SkyBlue);
            this.grphPopularProducts.ColorPalette = grphPopularProductsColorPalette9;
            this.grphPopularProducts.CoordinateSystems.Add(this.cartesianCoordinateSystem7);
            this.grphPopularProducts.DataSource = null;
            this.grphPopularProducts.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularProducts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.1319999694824219D));
            this.grphPopularProducts.Name = "grphPopularProducts";
            this.grphPopularProducts.NoDataMessage = "";
            this.grphPopularProducts.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.grphPopularProducts.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPopularProducts.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPopularProducts.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPopularProducts.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPopularProducts.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPopularProducts.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPopularProducts.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPopularProducts.Series.Add(this.barSeries11);
            titleGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Title"));
            titleGroup1.Name = "titleGroup1";
            titleGroup1.Sortings.Add(new Telerik.Reporting.Sorting("=Fields.Count", Telerik.Reporting.SortDirection.Asc));
            this.grphPopularProducts.SeriesGroups.Add(titleGroup1);
            this.grphPopularProducts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(18.541999816894531D));
            this.grphPopularProducts.Style.Font.Name = "Century Gothic";
            this.grphPopularProducts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPopularProducts.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPopularProducts.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle6.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle6.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle6.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle6.Style.Visible = false;
            graphTitle6.Text = "graph1";
            this.grphPopularProducts.Titles.Add(graphTitle6);
            this.cartesianCoordinateSystem7.Name = "cartesianCoordinateSystem7";
        }
    }
}

namespace Dorneno.Kcs.Reports.Native {
    /// <summary>
    /// Defines values for reporting. Complete documentation on which settings are possible can be found here
    /// http://www.telerik.com/help/reporting/report-designer-prepare-report-definition.html
    /// </summary>
    public partial class GeneralMonthlyReport
    {
    	private void InitializeEmailPhoneAndQuestionTableHeaders()
    	{
    		((Telerik.Reporting.ReportItem)(this.textBox25)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox25)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox25)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox25)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox25)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox25)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox25)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox25)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox25)).StyleName = "Normal.TableHeader";
    		this.textBox25.Value = "Outside standard";
    		// 
    		// textBox17
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).Name = "textBox17";
    		((Telerik.Reporting.ReportItem)(this.textBox17)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.606149196624756D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox17)).StyleName = "Normal.TableHeader";
    		this.textBox17.Value = "Total";
    		// 
    		// textBox87
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).Name = "textBox87";
    		((Telerik.Reporting.ReportItem)(this.textBox87)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.419788360595703D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox87)).StyleName = "Normal.TableHeader";
    		this.textBox87.Value = "Total count";
    		// 
    		// textBox70
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).Name = "textBox70";
    		((Telerik.Reporting.ReportItem)(this.textBox70)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7991650104522705D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox70)).StyleName = "Normal.TableHeader";
    		this.textBox70.Value = "Forwared To BO";
    		// 
    		// textBox309
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).Name = "textBox309";
    		((Telerik.Reporting.ReportItem)(this.textBox309)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.418165445327759D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox309)).StyleName = "Normal.TableHeader";
    		this.textBox309.Value = "FTR";
    		// 
    		// textBox316
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).Name = "textBox316";
    		((Telerik.Reporting.ReportItem)(this.textBox316)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.37745475769043D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox316)).StyleName = "Normal.TableHeader";
    		this.textBox316.Value = "Calling time (mm:ss)";
    		// 
    		// textBox317
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).Name = "textBox317";
    		((Telerik.Reporting.ReportItem)(this.textBox317)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7144994735717773D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox317)).StyleName = "Normal.TableHeader";
    		this.textBox317.Value = "Talking time (mm:ss)";
    		// 
    		// textBox318
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).Name = "textBox318";
    		((Telerik.Reporting.ReportItem)(this.textBox318)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.222499847412109D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox318)).StyleName = "Normal.TableHeader";
    		this.textBox318.Value = "Time on hold (mm:ss)";
    		// 
    		// textBox331
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).Name = "textBox331";
    		((Telerik.Reporting.ReportItem)(this.textBox331)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.227668523788452D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox331)).StyleName = "Normal.TableHeader";
    		this.textBox331.Value = "Afterwork Time (mm:ss)";
    		// 
    		// textBox332
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).Name = "textBox332";
    		((Telerik.Reporting.ReportItem)(this.textBox332)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.608665943145752D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox332)).StyleName = "Normal.TableHeader";
    		this.textBox332.Value = "Handling Time (mm:ss)";
    		// 
    		// textBox59
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).Name = "textBox59";
    		((Telerik.Reporting.ReportItem)(this.textBox59)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.762524366378784D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox59)).StyleName = "Normal.TableHeader";
    		this.textBox59.Value = "Within standard";
    		// 
    		// textBox60
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).Name = "textBox60";
    		((Telerik.Reporting.ReportItem)(this.textBox60)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox60)).StyleName = "Normal.TableHeader";
    		this.textBox60.Value = "Outside standard";
    		// 
    		// textBox61
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).Name = "textBox61";
    		((Telerik.Reporting.ReportItem)(this.textBox61)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.606149196624756D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox61)).StyleName = "Normal.TableHeader";
    		this.textBox61.Value = "Total";
    		// 
    		// textBox90
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).Name = "textBox90";
    		((Telerik.Reporting.ReportItem)(this.textBox90)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.461000442504883D), Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox90)).StyleName = "Normal.TableHeader";
    		this.textBox90.Value = "Weekday";
    		// 
    		// textBox94
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).Name = "textBox94";
    		((Telerik.Reporting.ReportItem)(this.textBox94)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.461000442504883D), Telerik.Reporting.Drawing.Unit.Cm(0.76199948787689209D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox94)).StyleName = "Normal.TableHeader";
    		this.textBox94.Value = "Total";
    		// 
    		// textBox237
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).Name = "textBox237";
    		((Telerik.Reporting.ReportItem)(this.textBox237)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.651404857635498D), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox237)).StyleName = "Normal.TableHeader";
    		this.textBox237.Value = "Mailbox per answer";
    		// 
    		// textBox238
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).Name = "textBox238";
    		((Telerik.Reporting.ReportItem)(this.textBox238)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9498015642166138D), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox238)).StyleName = "Normal.TableHeader";
    		this.textBox238.Value = "Time in INBOX";
    		// 
    		// textBox239
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).Name = "textBox239";
    		((Telerik.Reporting.ReportItem)(this.textBox239)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7095996141433716D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox239)).StyleName = "Normal.TableHeader";
    		this.textBox239.Value = "Within Service level";
    		// 
    		// textBox240
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).Name = "textBox240";
    		((Telerik.Reporting.ReportItem)(this.textBox240)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5875699520111084D), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox240)).StyleName = "Normal.TableHeader";
    		this.textBox240.Value = "Outside service level";
    		// 
    		// textBox241
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).Name = "textBox241";
    		((Telerik.Reporting.ReportItem)(this.textBox241)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.049046516418457D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox241)).StyleName = "Normal.TableHeader";
    		this.textBox241.Value = "Handled Time";
    		// 
    		// textBox242
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).Name = "textBox242";
    		((Telerik.Reporting.ReportItem)(this.textBox242)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2009174823760986D), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox242)).StyleName = "Normal.TableHeader";
    		this.textBox242.Value = "Parked time (HH:MM:SS)";
    		// 
    		// textBox243
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).Name = "textBox243";
    		((Telerik.Reporting.ReportItem)(this.textBox243)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.200286388397217D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox243)).StyleName = "Normal.TableHeader";
    		this.textBox243.Value = "Total duration";
    		// 
    		// textBox233
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).Name = "textBox233";
    		((Telerik.Reporting.ReportItem)(this.textBox233)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.885183811187744D), Telerik.Reporting.Drawing.Unit.Cm(0.76199996471405029D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox233)).StyleName = "Normal.TableHeader";
    		this.textBox233.Value = "Mailbox";
    		// 
    		// textBox236
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).Name = "textBox236";
    		((Telerik.Reporting.ReportItem)(this.textBox236)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3064897060394287D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox236)).StyleName = "Normal.TableHeader";
    		this.textBox236.Value = "Handled";
    		// 
    		// textBox244
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).Name = "textBox244";
    		((Telerik.Reporting.ReportItem)(this.textBox244)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.327655076980591D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox244)).StyleName = "Normal.TableHeader";
    		this.textBox244.Value = "Column1";
    		// 
    		// textBox245
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).Name = "textBox245";
    		((Telerik.Reporting.ReportItem)(this.textBox245)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.121279716491699D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox245)).StyleName = "Normal.TableHeader";
    		this.textBox245.Value = "Column2";
    		// 
    		// textBox249
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).Name = "textBox249";
    		((Telerik.Reporting.ReportItem)(this.textBox249)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox249)).StyleName = "Normal.TableHeader";
    		this.textBox249.Value = "Column3";
    		// 
    		// textBox246
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).Name = "textBox246";
    		((Telerik.Reporting.ReportItem)(this.textBox246)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.04815411567688D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox246)).StyleName = "Normal.TableHeader";
    		this.textBox246.Value = "Column4";
    		// 
    		// textBox214
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).Name = "textBox214";
    		((Telerik.Reporting.ReportItem)(this.textBox214)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7671661376953125D), Telerik.Reporting.Drawing.Unit.Cm(0.76199996471405029D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox214)).StyleName = "Normal.TableHeader";
    		this.textBox214.Value = "Column5";
    		// 
    		// textBox217
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).Name = "textBox217";
    		((Telerik.Reporting.ReportItem)(this.textBox217)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.589350700378418D), Telerik.Reporting.Drawing.Unit.Cm(0.76199996471405029D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox217)).StyleName = "Normal.TableHeader";
    		this.textBox217.Value = "Mailbox";
    		// 
    		// textBox219
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).Name = "textBox219";
    		((Telerik.Reporting.ReportItem)(this.textBox219)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.846489429473877D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox219)).StyleName = "Normal.TableHeader";
    		this.textBox219.Value = "Inbox";
    		// 
    		// textBox211
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).Name = "textBox211";
    		((Telerik.Reporting.ReportItem)(this.textBox211)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox211)).StyleName = "Normal.TableHeader";
    		this.textBox211.Value = "Parked";
    		// 
    		// textBox220
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).Name = "textBox220";
    		((Telerik.Reporting.ReportItem)(this.textBox220)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.837685585021973D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox220)).StyleName = "Normal.TableHeader";
    		this.textBox220.Value = "Mailbox";
    		// 
    		// textBox373
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).Name = "textBox373";
    		((Telerik.Reporting.ReportItem)(this.textBox373)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0583336353302D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox373)).StyleName = "Normal.TableHeader";
    		this.textBox373.Value = "Total Received";
    		// 
    		// textBox222
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).Name = "textBox222";
    		((Telerik.Reporting.ReportItem)(this.textBox222)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0261528491973877D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox222)).StyleName = "Normal.TableHeader";
    		this.textBox222.Value = "Inbox";
    		// 
    		// textBox227
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).Name = "textBox227";
    		((Telerik.Reporting.ReportItem)(this.textBox227)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.973665714263916D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox227)).StyleName = "Normal.TableHeader";
    		this.textBox227.Value = "Handled";
    		// 
    		// textBox251
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).Name = "textBox251";
    		((Telerik.Reporting.ReportItem)(this.textBox251)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.486830711364746D), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox251)).StyleName = "Normal.TableHeader";
    		this.textBox251.Value = "Deleted";
    		// 
    		// textBox42
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).Name = "textBox42";
    		((Telerik.Reporting.ReportItem)(this.textBox42)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708845138549805D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox42)).StyleName = "Normal.TableHeader";
    		this.textBox42.Value = "Answer";
    		// 
    		// textBox43
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).Name = "textBox43";
    		((Telerik.Reporting.ReportItem)(this.textBox43)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.866346836090088D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox43)).StyleName = "Normal.TableHeader";
    		this.textBox43.Value = "Total";
    		// 
    		// textBox44
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).Name = "textBox44";
    		((Telerik.Reporting.ReportItem)(this.textBox44)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4324777126312256D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox44)).StyleName = "Normal.TableHeader";
    		this.textBox44.Value = "Percentage";
    		// 
    		// textBox56
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).Name = "textBox56";
    		((Telerik.Reporting.ReportItem)(this.textBox56)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708845138549805D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox56)).StyleName = "Normal.TableHeader";
    		this.textBox56.Value = "Question";
    		// 
    		// textBox57
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).Name = "textBox57";
    		((Telerik.Reporting.ReportItem)(this.textBox57)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.866346836090088D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox57)).StyleName = "Normal.TableHeader";
    		this.textBox57.Value = "Total";
    		// 
    		// textBox58
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).Name = "textBox58";
    		((Telerik.Reporting.ReportItem)(this.textBox58)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4324777126312256D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox58)).StyleName = "Normal.TableHeader";
    		this.textBox58.Value = "Percentage";
    		// 
    		// textBox182
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Name = "textBox182";
    		((Telerik.Reporting.ReportItem)(this.textBox182)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.031196594238281D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox182)).StyleName = "Normal.TableHeader";
    		this.textBox182.Value = "Question / Answer";
    		// 
    		// textBox183
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Name = "textBox183";
    		((Telerik.Reporting.ReportItem)(this.textBox183)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8237552642822266D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.Font.Name = "Century Gothic";
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
    		((Telerik.Reporting.ReportItemBase)(this.textBox183)).StyleName = "Normal.TableHeader";
    		this.textBox183.Value = "Total";
    		// 
    		// textBox175
    		// 
    		((Telerik.Reporting.ReportItemBase)(this.textBox175)).Name = "textBox175";
    		((Telerik.Reporting.ReportItem)(this.textBox175)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3758320808410645D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
    		((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.BackgroundColor = System.Drawing.Color.Lavender;
    		((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
    	}
    }
}

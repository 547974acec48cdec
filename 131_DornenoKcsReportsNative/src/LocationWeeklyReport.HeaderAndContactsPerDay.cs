namespace Dorneno.Kcs.Reports.Native
{
	public partial class LocationWeeklyReport : Telerik.Reporting.Report
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for telerik Reporting designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart3()
		{
            Telerik.Reporting.GraphGroup graphGroup = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.CategoryScale categoryScale = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorneno.Kcs.Reports.Native.LocationWeeklyReport));
            Telerik.Reporting.TableGroup columnGroup = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup rowGroup = new Telerik.Reporting.TableGroup();
            ((Telerik.Reporting.ReportItemBase)(this.textBox155)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox155)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox155)).StyleName = "Normal.TableHeader";
            this.textBox155.Value = "Callbacknote";
            // 
            // textBox156
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).Name = "textBox156";
            ((Telerik.Reporting.ReportItem)(this.textBox156)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox156)).StyleName = "Normal.TableHeader";
            this.textBox156.Value = "Percentage direct handling (%)";
            // 
            // textBox157
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).Name = "textBox157";
            ((Telerik.Reporting.ReportItem)(this.textBox157)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox157)).StyleName = "Normal.TableHeader";
            this.textBox157.Value = "Average session duration (mm:ss)";
            // 
            // textBox168
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Name = "textBox168";
            ((Telerik.Reporting.ReportItem)(this.textBox168)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            ((Telerik.Reporting.ReportItemBase)(this.textBox168)).StyleName = "Normal.TableHeader";
            this.textBox168.Value = "Employee";
            // 
            // textBox169
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Name = "textBox169";
            ((Telerik.Reporting.ReportItem)(this.textBox169)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.322044372558594D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            ((Telerik.Reporting.ReportItemBase)(this.textBox169)).StyleName = "Normal.TableHeader";
            this.textBox169.Value = "Question / Answer";
            // 
            // textBox170
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Name = "textBox170";
            ((Telerik.Reporting.ReportItem)(this.textBox170)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox170)).StyleName = "Normal.TableHeader";
            this.textBox170.Value = "Total";
            // 
            // textBox175
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).Name = "textBox175";
            ((Telerik.Reporting.ReportItem)(this.textBox175)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox175)).StyleName = "Normal.TableHeader";
            this.textBox175.Value = "Percentage direct handling (%)";
            // 
            // textBox177
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).Name = "textBox177";
            ((Telerik.Reporting.ReportItem)(this.textBox177)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.622901201248169D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox177)).StyleName = "Normal.TableHeader";
            this.textBox177.Value = "Average session duration (mm:ss)";
            // 
            // textBox173
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).Name = "textBox173";
            ((Telerik.Reporting.ReportItem)(this.textBox173)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.081029891967773D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox173)).StyleName = "Normal.TableHeader";
            this.textBox173.Value = "Location";
            // 
            // textBox158
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).Name = "textBox158";
            ((Telerik.Reporting.ReportItem)(this.textBox158)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox158)).StyleName = "Normal.TableHeader";
            this.textBox158.Value = "Type";
            // 
            // textBox179
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).Name = "textBox179";
            ((Telerik.Reporting.ReportItem)(this.textBox179)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.935685157775879D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox179)).StyleName = "Normal.TableHeader";
            this.textBox179.Value = "Within standard";
            // 
            // textBox180
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).Name = "textBox180";
            ((Telerik.Reporting.ReportItem)(this.textBox180)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1685187816619873D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox180)).StyleName = "Normal.TableHeader";
            this.textBox180.Value = "Outside standard";
            // 
            // textBox183
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).Name = "textBox183";
            ((Telerik.Reporting.ReportItem)(this.textBox183)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9101665019989014D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox183)).StyleName = "Normal.TableHeader";
            this.textBox183.Value = "Percentage";
            // 
            // textBox181
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).Name = "textBox181";
            ((Telerik.Reporting.ReportItem)(this.textBox181)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5623908042907715D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox181)).StyleName = "Normal.TableHeader";
            this.textBox181.Value = "Total";
            // 
            // textBox192
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).Name = "textBox192";
            ((Telerik.Reporting.ReportItem)(this.textBox192)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.081029891967773D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox192)).StyleName = "Normal.TableHeader";
            this.textBox192.Value = "Location";
            // 
            // textBox193
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).Name = "textBox193";
            ((Telerik.Reporting.ReportItem)(this.textBox193)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox193)).StyleName = "Normal.TableHeader";
            this.textBox193.Value = "Type";
            // 
            // textBox194
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).Name = "textBox194";
            ((Telerik.Reporting.ReportItem)(this.textBox194)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.935685157775879D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox194)).StyleName = "Normal.TableHeader";
            this.textBox194.Value = "Public";
            // 
            // textBox195
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).Name = "textBox195";
            ((Telerik.Reporting.ReportItem)(this.textBox195)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1685187816619873D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox195)).StyleName = "Normal.TableHeader";
            this.textBox195.Value = "Private";
            // 
            // textBox197
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).Name = "textBox197";
            ((Telerik.Reporting.ReportItem)(this.textBox197)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5623908042907715D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.textBox197)).StyleName = "Normal.TableHeader";
            this.textBox197.Value = "Total";
            // 
            // header
            // 
            ((Telerik.Reporting.ReportSectionBase)(this.header)).Height = Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D);
            this.header.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlHeaderSplitter,
            this.pnlHeader});
            this.header.Name = "header";
            // 
            // pnlHeaderSplitter
            // 
            ((Telerik.Reporting.ReportItem)(this.pnlHeaderSplitter)).Docking = Telerik.Reporting.DockingStyle.Bottom;
            ((Telerik.Reporting.ReportItemBase)(this.pnlHeaderSplitter)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shpHeaderLine});
            ((Telerik.Reporting.ReportItem)(this.pnlHeaderSplitter)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.5840001106262207D));
            ((Telerik.Reporting.ReportItemBase)(this.pnlHeaderSplitter)).Name = "pnlHeaderSplitter";
            ((Telerik.Reporting.ReportItem)(this.pnlHeaderSplitter)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.39618682861328D), Telerik.Reporting.Drawing.Unit.Cm(0.20999999344348907D));
            // 
            // shpHeaderLine
            // 
            ((Telerik.Reporting.ReportItem)(this.shpHeaderLine)).Docking = Telerik.Reporting.DockingStyle.Top;
            ((Telerik.Reporting.ReportItem)(this.shpHeaderLine)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            ((Telerik.Reporting.ReportItemBase)(this.shpHeaderLine)).Name = "shpHeaderLine";
            this.shpHeaderLine.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            ((Telerik.Reporting.ReportItem)(this.shpHeaderLine)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.39618682861328D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            ((Telerik.Reporting.ReportItemBase)(this.shpHeaderLine)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            ((Telerik.Reporting.ReportItemBase)(this.shpHeaderLine)).Style.LineWidth = Telerik.Reporting.Drawing.Unit.Point(2D);
            // 
            // pnlHeader
            // 
            ((Telerik.Reporting.ReportItemBase)(this.pnlHeader)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlLogo,
            this.pnlTitle});
            ((Telerik.Reporting.ReportItem)(this.pnlHeader)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            ((Telerik.Reporting.ReportItemBase)(this.pnlHeader)).Name = "pnlHeader";
            ((Telerik.Reporting.ReportItem)(this.pnlHeader)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(1D));
            // 
            // pnlLogo
            // 
            ((Telerik.Reporting.ReportItem)(this.pnlLogo)).Docking = Telerik.Reporting.DockingStyle.Right;
            ((Telerik.Reporting.ReportItemBase)(this.pnlLogo)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.customerLogoPictureBox});
            ((Telerik.Reporting.ReportItem)(this.pnlLogo)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.298425197601318D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            ((Telerik.Reporting.ReportItemBase)(this.pnlLogo)).Name = "pnlLogo";
            ((Telerik.Reporting.ReportItem)(this.pnlLogo)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1D));
            // 
            // customerLogoPictureBox
            // 
            ((Telerik.Reporting.ReportItem)(this.customerLogoPictureBox)).Docking = Telerik.Reporting.DockingStyle.Right;
            ((Telerik.Reporting.ReportItem)(this.customerLogoPictureBox)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            ((Telerik.Reporting.ReportItemBase)(this.customerLogoPictureBox)).Name = "customerLogoPictureBox";
            ((Telerik.Reporting.ReportItem)(this.customerLogoPictureBox)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1D));
            // 
            // pnlTitle
            // 
            ((Telerik.Reporting.ReportItemBase)(this.pnlTitle)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox95,
            this.txtDepartmentTitle,
            this.subTitleTextBox,
            this.txtLocalGroupTitle});
            ((Telerik.Reporting.ReportItem)(this.pnlTitle)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.09999998658895493D));
            ((Telerik.Reporting.ReportItemBase)(this.pnlTitle)).Name = "pnlTitle";
            ((Telerik.Reporting.ReportItem)(this.pnlTitle)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.8173227906227112D));
            // 
            // textBox95
            // 
            ((Telerik.Reporting.ReportItem)(this.textBox95)).Docking = Telerik.Reporting.DockingStyle.Top;
            ((Telerik.Reporting.ReportItem)(this.textBox95)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox95)).Name = "textBox95";
            ((Telerik.Reporting.ReportItem)(this.textBox95)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.36732277274131775D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox95)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(192)))));
            ((Telerik.Reporting.ReportItemBase)(this.textBox95)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(16D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox95)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox95.Value = "= Parameters.Title.Value";
            // 
            // txtDepartmentTitle
            // 
            ((Telerik.Reporting.ReportItem)(this.txtDepartmentTitle)).Docking = Telerik.Reporting.DockingStyle.Top;
            ((Telerik.Reporting.ReportItem)(this.txtDepartmentTitle)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.36732277274131775D));
            ((Telerik.Reporting.ReportItemBase)(this.txtDepartmentTitle)).Name = "txtDepartmentTitle";
            ((Telerik.Reporting.ReportItem)(this.txtDepartmentTitle)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            ((Telerik.Reporting.ReportItemBase)(this.txtDepartmentTitle)).Style.Color = System.Drawing.Color.Firebrick;
            ((Telerik.Reporting.ReportItemBase)(this.txtDepartmentTitle)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            ((Telerik.Reporting.ReportItemBase)(this.txtDepartmentTitle)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            ((Telerik.Reporting.ReportItemBase)(this.txtDepartmentTitle)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtDepartmentTitle.Value = "Afdeling : {Parameters.Department.Value}";
            // 
            // txtLocalGroupTitle
            // 
            ((Telerik.Reporting.ReportItem)(this.txtLocalGroupTitle)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027D), Telerik.Reporting.Drawing.Unit.Cm(1.711D));
            ((Telerik.Reporting.ReportItemBase)(this.txtLocalGroupTitle)).Name = "txtLocalGroupTitle";
            ((Telerik.Reporting.ReportItem)(this.txtLocalGroupTitle)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.948D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            ((Telerik.Reporting.ReportItemBase)(this.txtLocalGroupTitle)).Style.Color = System.Drawing.Color.Firebrick;
            ((Telerik.Reporting.ReportItemBase)(this.txtLocalGroupTitle)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            ((Telerik.Reporting.ReportItemBase)(this.txtLocalGroupTitle)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            ((Telerik.Reporting.ReportItemBase)(this.txtLocalGroupTitle)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtLocalGroupTitle.Value = "Lokale groepen : {Parameters.LocalGroup.Value}";
            // 
            // subTitleTextBox
            // 
            ((Telerik.Reporting.ReportItem)(this.subTitleTextBox)).Docking = Telerik.Reporting.DockingStyle.Top;
            ((Telerik.Reporting.ReportItem)(this.subTitleTextBox)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.6173228025436401D));
            ((Telerik.Reporting.ReportItemBase)(this.subTitleTextBox)).Name = "subTitleTextBox";
            ((Telerik.Reporting.ReportItem)(this.subTitleTextBox)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            ((Telerik.Reporting.ReportItemBase)(this.subTitleTextBox)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItemBase)(this.subTitleTextBox)).Style.Font.Name = "Century Gothic";
            this.subTitleTextBox.Value = "({Parameters.StartDate.Value.ToString(\"dd-MM-yyyy\")} - {Parameters.EndDate.Value." +
                "ToString(\"dd-MM-yyyy\")})";
            // 
            // detail
            // 
            ((Telerik.Reporting.ReportSectionBase)(this.detail)).Height = Telerik.Reporting.Drawing.Unit.Cm(282.0481872558594D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelContactsPerDay,
            this.panelContactsPerChannel,
            this.panelContactsPerHandling,
            this.panelPhone,
            this.panelEmail,
            this.panelContactsPerQuestionAnswer,
            this.panelCallbackNotes,
            this.panelCallbackNotesAverageHandlingTime,
            this.panelCallbackFailedAttempts,
            this.panelTotalCreatedCasesDocuments,
            this.panelPopularProducts,
            this.panelPopularFaq,
            this.panelUnsuccessfulProductAttempts,
            this.panelEmployeeSummary,
            this.panelPopularThemepage,
            this.panelSocialMedia});
            this.detail.Name = "detail";
            ((Telerik.Reporting.ReportSection)(this.detail)).PageBreak = Telerik.Reporting.PageBreak.None;
            ((Telerik.Reporting.ReportItemBase)(this.detail)).Style.BackgroundColor = System.Drawing.Color.White;
            // 
            // panelContactsPerDay
            // 
            ((Telerik.Reporting.ReportItemBase)(this.panelContactsPerDay)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerDayDescription,
            this.txtContactsPerDayTitle,
            this.shape1,
            this.grphContactsPerDay,
            this.txtTotalContactHistories_Day,
            this.crstabContactsPerDay});
            ((Telerik.Reporting.ReportItem)(this.panelContactsPerDay)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            ((Telerik.Reporting.ReportItemBase)(this.panelContactsPerDay)).Name = "panelContactsPerDay";
            ((Telerik.Reporting.ReportItem)(this.panelContactsPerDay)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(13.715999603271484D));
            ((Telerik.Reporting.ReportItemBase)(this.panelContactsPerDay)).Style.BackgroundColor = System.Drawing.Color.White;
            // 
            // txtContactsPerDayDescription
            // 
            ((Telerik.Reporting.ReportItem)(this.txtContactsPerDayDescription)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayDescription)).Name = "txtContactsPerDayDescription";
            ((Telerik.Reporting.ReportItem)(this.txtContactsPerDayDescription)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.7990416288375854D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayDescription)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayDescription)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerDayDescription.Value = "Deze grafiek toont de verdeling van de contacten over de weekdagen. De rode lijn t" +
                "oont het gemiddelde aantal contacten op de betreffende dag van dit jaar.";
            // 
            // txtContactsPerDayTitle
            // 
            ((Telerik.Reporting.ReportItem)(this.txtContactsPerDayTitle)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayTitle)).Name = "txtContactsPerDayTitle";
            ((Telerik.Reporting.ReportItem)(this.txtContactsPerDayTitle)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayTitle)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayTitle)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayTitle)).Style.Font.Strikeout = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayTitle)).Style.Font.Underline = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerDayTitle)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerDayTitle.Value = "Contacts per day";
            // 
            // shape1
            // 
            ((Telerik.Reporting.ReportItem)(this.shape1)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            ((Telerik.Reporting.ReportItemBase)(this.shape1)).Name = "shape1";
            this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            ((Telerik.Reporting.ReportItem)(this.shape1)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            this.shape1.Stretch = true;
            ((Telerik.Reporting.ReportItemBase)(this.shape1)).Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            ((Telerik.Reporting.ReportItemBase)(this.shape1)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // graphGroup
            // 
            graphGroup.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup.Name = "graphGroup";
            // 
            // grphContactsPerDay
            // 
            this.grphContactsPerDay.CategoryGroups.Add(graphGroup);
            this.grphContactsPerDay.CoordinateSystems.Add(this.cartesianCoordinateSystem10);
            this.grphContactsPerDay.Legend.Position = Telerik.Reporting.GraphItemPosition.TopRight;
            ((Telerik.Reporting.GraphItem)(this.grphContactsPerDay.Legend)).Style.LineColor = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.GraphItem)(this.grphContactsPerDay.Legend)).Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            ((Telerik.Reporting.ReportItem)(this.grphContactsPerDay)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(4.318000316619873D));
            ((Telerik.Reporting.ReportItemBase)(this.grphContactsPerDay)).Name = "grphContactsPerDay";
            ((Telerik.Reporting.DataItem)(this.grphContactsPerDay)).NoDataMessage = "";
            ((Telerik.Reporting.DataItem)(this.grphContactsPerDay)).NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.DataItem)(this.grphContactsPerDay)).NoDataStyle.Color = System.Drawing.Color.Firebrick;
            ((Telerik.Reporting.DataItem)(this.grphContactsPerDay)).NoDataStyle.Font.Name = "Century Gothic";
            ((Telerik.Reporting.DataItem)(this.grphContactsPerDay)).NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            ((Telerik.Reporting.DataItem)(this.grphContactsPerDay)).NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.DataItem)(this.grphContactsPerDay)).NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerDay.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerDay.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphContactsPerDay.Series.Add(this.barSeries13);
            this.grphContactsPerDay.SeriesGroups.Add(graphGroup1);
            ((Telerik.Reporting.ReportItem)(this.grphContactsPerDay)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.944265365600586D), Telerik.Reporting.Drawing.Unit.Cm(9.144000053405762D));
            ((Telerik.Reporting.ReportItemBase)(this.grphContactsPerDay)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.grphContactsPerDay)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // 
            // cartesianCoordinateSystem10
            // 
            this.cartesianCoordinateSystem10.Name = "cartesianCoordinateSystem10";
            this.cartesianCoordinateSystem10.XAxis = this.graphAxis69;
            this.cartesianCoordinateSystem10.YAxis = this.graphAxis70;
            // 
            // graphAxis69
            // 
            this.graphAxis69.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.Visible = false;
            this.graphAxis69.Name = "GraphAxis1";
            this.graphAxis69.Scale = categoryScale;
            // 
            // graphAxis70
            // 
            this.graphAxis70.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis70.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis70.MinorGridLineStyle.Visible = false;
            this.graphAxis70.Name = "GraphAxis2";
            this.graphAxis70.Scale = numericalScale;
            // 
            // barSeries13
            // 
            this.barSeries13.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries13.CategoryGroup = graphGroup;
            this.barSeries13.CoordinateSystem = this.cartesianCoordinateSystem10;
            this.barSeries13.LegendItem.Value = "= Fields.Location";
            // 
            // graphGroup1
            // 
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup1.Name = "graphGroup1";
            graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries13.SeriesGroup = graphGroup1;
            this.barSeries13.Y = "= (Fields.Value)";
            // 
            // txtTotalContactHistories_Day
            // 
            ((Telerik.Reporting.ReportItem)(this.txtTotalContactHistories_Day)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(3.555999755859375D));
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalContactHistories_Day)).Name = "txtTotalContactHistories_Day";
            ((Telerik.Reporting.ReportItem)(this.txtTotalContactHistories_Day)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.94808292388916D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalContactHistories_Day)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtTotalContactHistories_Day)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtTotalContactHistories_Day.Value = resources.GetString("txtTotalContactHistories_Day.Value");
            // 
            // crstabContactsPerDay
            // 
            this.crstabContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D)));
            this.crstabContactsPerDay.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D)));
            this.crstabContactsPerDay.Body.SetCellContent(0, 0, this.textBox9);
            columnGroup.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            columnGroup.Name = "columnGroup";
            columnGroup.ReportItem = this.textBox1;
            this.crstabContactsPerDay.ColumnGroups.Add(columnGroup);
            this.crstabContactsPerDay.Corner.SetCellContent(0, 0, this.textBox2);
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox9,
            this.textBox1,
            this.textBox2,
            this.textBox3});
            this.crstabContactsPerDay.KeepTogether = false;
            ((Telerik.Reporting.ReportItem)(this.crstabContactsPerDay)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11598078161478043D), Telerik.Reporting.Drawing.Unit.Inch(0.800000011920929D));
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Name = "crstabContactsPerDay";
            ((Telerik.Reporting.DataItem)(this.crstabContactsPerDay)).NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.DataItem)(this.crstabContactsPerDay)).NoDataStyle.Color = System.Drawing.Color.Firebrick;
            ((Telerik.Reporting.DataItem)(this.crstabContactsPerDay)).NoDataStyle.Font.Name = "Century Gothic";
            ((Telerik.Reporting.DataItem)(this.crstabContactsPerDay)).NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            ((Telerik.Reporting.DataItem)(this.crstabContactsPerDay)).NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.DataItem)(this.crstabContactsPerDay)).NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            rowGroup.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            rowGroup.Name = "rowGroup";
            rowGroup.ReportItem = this.textBox3;
            this.crstabContactsPerDay.RowGroups.Add(rowGroup);
            ((Telerik.Reporting.ReportItem)(this.crstabContactsPerDay)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.200000047683716D), Telerik.Reporting.Drawing.Unit.Inch(0.5D));
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            ((Telerik.Reporting.ReportItemBase)(this.crstabContactsPerDay)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // textBox9
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox9)).Name = "textBox9";
            ((Telerik.Reporting.ReportItem)(this.textBox9)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox9)).Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            ((Telerik.Reporting.ReportItemBase)(this.textBox9)).Style.BorderColor.Default = System.Drawing.Color.Transparent;
            ((Telerik.Reporting.ReportItemBase)(this.textBox9)).Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            ((Telerik.Reporting.ReportItemBase)(this.textBox9)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox9.Value = "= Fields.Value";
            // 
            // textBox2
            // 
            ((Telerik.Reporting.ReportItemBase)(this.textBox2)).Name = "textBox2";
            ((Telerik.Reporting.ReportItem)(this.textBox2)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
            ((Telerik.Reporting.ReportItemBase)(this.textBox2)).Style.BackgroundColor = System.Drawing.Color.Lavender;
            ((Telerik.Reporting.ReportItemBase)(this.textBox2)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            ((Telerik.Reporting.ReportItemBase)(this.textBox2)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox2.Value = "Location";
            // 
            // panelContactsPerChannel
            // 
            ((Telerik.Reporting.ReportItemBase)(this.panelContactsPerChannel)).Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerChannelDescription,
            this.txtContactsPerChannelTitle,
            this.shape2,
            this.grphContactsPerChannel,
            this.txtTotalContactHistories_Channel,
            this.tblContactsPerChannel});
            ((Telerik.Reporting.ReportItem)(this.panelContactsPerChannel)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(5.400000095367432D));
            ((Telerik.Reporting.ReportItemBase)(this.panelContactsPerChannel)).Name = "panelContactsPerChannel";
            ((Telerik.Reporting.ReportItem)(this.panelContactsPerChannel)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(13.208000183105469D));
            // 
            // txtContactsPerChannelDescription
            // 
            ((Telerik.Reporting.ReportItem)(this.txtContactsPerChannelDescription)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelDescription)).Name = "txtContactsPerChannelDescription";
            ((Telerik.Reporting.ReportItem)(this.txtContactsPerChannelDescription)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.7990424036979675D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelDescription)).Style.Font.Name = "Century Gothic";
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelDescription)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtContactsPerChannelDescription.Value = "Deze grafiek toont de verdeling van de contacten over de kanalen.";
            // 
            // txtContactsPerChannelTitle
            // 
            ((Telerik.Reporting.ReportItem)(this.txtContactsPerChannelTitle)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelTitle)).Name = "txtContactsPerChannelTitle";
            ((Telerik.Reporting.ReportItem)(this.txtContactsPerChannelTitle)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelTitle)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelTitle)).Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelTitle)).Style.Font.Strikeout = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelTitle)).Style.Font.Underline = false;
            ((Telerik.Reporting.ReportItemBase)(this.txtContactsPerChannelTitle)).Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerChannelTitle.Value = "Contacts per channel";
            // 
            // shape2
            // 
            ((Telerik.Reporting.ReportItem)(this.shape2)).Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            ((Telerik.Reporting.ReportItemBase)(this.shape2)).Name = "shape2";
            this.shape2.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            ((Telerik.Reporting.ReportItem)(this.shape2)).Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.072004638612270355D));
            ((Telerik.Reporting.ReportItemBase)(this.shape2)).Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            ((Telerik.Reporting.ReportItemBase)(this.shape2)).Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
        }
        #endregion
    }
}

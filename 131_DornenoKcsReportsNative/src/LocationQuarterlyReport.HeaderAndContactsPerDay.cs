namespace Dorneno.Kcs.Reports.Native
{
    using System;
    using System.ComponentModel;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;

    /// <summary>
    /// LocationQuarterlyReport class
    /// </summary>
    /// <seealso cref="Telerik.Reporting.Report" />
    public partial class LocationQuarterlyReport : Report
    {
        #region Methods

        /// <summary>
        /// Part 3 of the initialization of the component desing
        /// </summary>
        private void InitializeHeaderAndContactsPerDay()
        {
            GraphGroup graphGroup = new GraphGroup();
            CategoryScale categoryScale = new CategoryScale();
            NumericalScale numericalScale = new NumericalScale();
            GraphGroup graphGroup1 = new GraphGroup();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LocationQuarterlyReport));
            TableGroup tableGroup = new TableGroup();
            TableGroup tableGroup1 = new TableGroup();
            textBox156.StyleName = "Normal.TableHeader";
            textBox156.Value = "Percentage direct handling (%)";
            textBox157.Name = "textBox157";
            textBox157.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            textBox157.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox157.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox157.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox157.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox157.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox157.Style.Font.Name = "Century Gothic";
            textBox157.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox157.StyleName = "Normal.TableHeader";
            textBox157.Value = "Average session duration (mm:ss)";
            textBox168.Name = "textBox168";
            textBox168.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            textBox168.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox168.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox168.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox168.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox168.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox168.Style.Font.Name = "Century Gothic";
            textBox168.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            textBox168.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            textBox168.StyleName = "Normal.TableHeader";
            textBox168.Value = "Employee";
            textBox169.Name = "textBox169";
            textBox169.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.322044372558594D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            textBox169.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox169.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox169.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox169.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox169.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox169.Style.Font.Name = "Century Gothic";
            textBox169.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            textBox169.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            textBox169.StyleName = "Normal.TableHeader";
            textBox169.Value = "Question / Answer";
            textBox170.Name = "textBox170";
            textBox170.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            textBox170.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox170.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox170.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox170.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox170.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox170.Style.Font.Name = "Century Gothic";
            textBox170.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            textBox170.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox170.StyleName = "Normal.TableHeader";
            textBox170.Value = "Total";
            textBox175.Name = "textBox175";
            textBox175.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            textBox175.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox175.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox175.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox175.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox175.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox175.Style.Font.Name = "Century Gothic";
            textBox175.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox175.StyleName = "Normal.TableHeader";
            textBox175.Value = "Percentage direct handling (%)";
            textBox177.Name = "textBox177";
            textBox177.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.622901201248169D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            textBox177.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox177.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox177.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox177.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox177.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox177.Style.Font.Name = "Century Gothic";
            textBox177.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox177.StyleName = "Normal.TableHeader";
            textBox177.Value = "Average session duration (mm:ss)";
            textBox67.Name = "textBox67";
            textBox67.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
            textBox67.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox67.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            textBox67.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            textBox67.Value = "= Fields.Period";
            textBox69.Name = "textBox69";
            textBox69.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D));
            textBox69.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox69.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox69.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox69.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            textBox69.Value = "= Fields.Location";
            textBox173.Name = "textBox173";
            textBox173.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.081029891967773D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox173.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox173.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox173.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox173.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox173.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox173.Style.Font.Name = "Century Gothic";
            textBox173.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox173.StyleName = "Normal.TableHeader";
            textBox173.Value = "Location";
            textBox158.Name = "textBox158";
            textBox158.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox158.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox158.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox158.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox158.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox158.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox158.Style.Font.Name = "Century Gothic";
            textBox158.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox158.StyleName = "Normal.TableHeader";
            textBox158.Value = "Type";
            textBox179.Name = "textBox179";
            textBox179.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.935685157775879D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox179.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox179.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox179.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox179.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox179.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox179.Style.Font.Name = "Century Gothic";
            textBox179.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox179.StyleName = "Normal.TableHeader";
            textBox179.Value = "Within standard";
            textBox180.Name = "textBox180";
            textBox180.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1685187816619873D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox180.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox180.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox180.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox180.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox180.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox180.Style.Font.Name = "Century Gothic";
            textBox180.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox180.StyleName = "Normal.TableHeader";
            textBox180.Value = "Outside standard";
            textBox183.Name = "textBox183";
            textBox183.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9101665019989014D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox183.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox183.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox183.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox183.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox183.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox183.Style.Font.Name = "Century Gothic";
            textBox183.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox183.StyleName = "Normal.TableHeader";
            textBox183.Value = "Percentage";
            textBox181.Name = "textBox181";
            textBox181.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5623908042907715D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox181.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox181.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox181.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox181.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox181.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox181.Style.Font.Name = "Century Gothic";
            textBox181.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox181.StyleName = "Normal.TableHeader";
            textBox181.Value = "Total";
            textBox192.Name = "textBox192";
            textBox192.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.081029891967773D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox192.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox192.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox192.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox192.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox192.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox192.Style.Font.Name = "Century Gothic";
            textBox192.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox192.StyleName = "Normal.TableHeader";
            textBox192.Value = "Location";
            textBox193.Name = "textBox193";
            textBox193.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox193.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox193.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox193.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox193.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox193.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox193.Style.Font.Name = "Century Gothic";
            textBox193.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox193.StyleName = "Normal.TableHeader";
            textBox193.Value = "Type";
            textBox194.Name = "textBox194";
            textBox194.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.935685157775879D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox194.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox194.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox194.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox194.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox194.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox194.Style.Font.Name = "Century Gothic";
            textBox194.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox194.StyleName = "Normal.TableHeader";
            textBox194.Value = "Public";
            textBox195.Name = "textBox195";
            textBox195.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1685187816619873D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox195.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox195.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox195.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox195.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox195.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox195.Style.Font.Name = "Century Gothic";
            textBox195.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox195.StyleName = "Normal.TableHeader";
            textBox195.Value = "Private";
            textBox197.Name = "textBox197";
            textBox197.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5623908042907715D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            textBox197.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox197.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox197.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox197.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox197.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            textBox197.Style.Font.Name = "Century Gothic";
            textBox197.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            textBox197.StyleName = "Normal.TableHeader";
            textBox197.Value = "Total";
            header.Height = Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D);
            header.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlHeaderSplitter,
            this.pnlHeader});
            header.Name = "header";
            pnlHeaderSplitter.Docking = Telerik.Reporting.DockingStyle.Bottom;
            pnlHeaderSplitter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shpHeaderLine});
            pnlHeaderSplitter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.5840001106262207D));
            pnlHeaderSplitter.Name = "pnlHeaderSplitter";
            pnlHeaderSplitter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(21.071083068847656D), Telerik.Reporting.Drawing.Unit.Cm(0.20999999344348907D));
            shpHeaderLine.Docking = Telerik.Reporting.DockingStyle.Top;
            shpHeaderLine.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            shpHeaderLine.Name = "shpHeaderLine";
            shpHeaderLine.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            shpHeaderLine.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(21.071083068847656D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            shpHeaderLine.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            shpHeaderLine.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Point(2D);
            pnlHeader.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlLogo,
            this.pnlTitle});
            pnlHeader.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(1D));
            pnlLogo.Docking = Telerik.Reporting.DockingStyle.Right;
            pnlLogo.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.customerLogoPictureBox});
            pnlLogo.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.298425197601318D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            pnlLogo.Name = "pnlLogo";
            pnlLogo.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1D));
            customerLogoPictureBox.Docking = Telerik.Reporting.DockingStyle.Right;
            customerLogoPictureBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            customerLogoPictureBox.Name = "customerLogoPictureBox";
            customerLogoPictureBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1D));
            pnlTitle.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox95,
            this.txtDepartmentTitle,
            this.subTitleTextBox,
            this.txtLocalGroupTitle});
            pnlTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.09999998658895493D));
            pnlTitle.Name = "pnlTitle";
            pnlTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.8173227906227112D));
            textBox95.Docking = Telerik.Reporting.DockingStyle.Top;
            textBox95.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            textBox95.Name = "textBox95";
            textBox95.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.36732277274131775D));
            textBox95.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(192)))));
            textBox95.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(16D);
            textBox95.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            textBox95.Value = "= Parameters.Title.Value";
            txtDepartmentTitle.Docking = Telerik.Reporting.DockingStyle.Top;
            txtDepartmentTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.36732277274131775D));
            txtDepartmentTitle.Name = "txtDepartmentTitle";
            txtDepartmentTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            txtDepartmentTitle.Style.Color = System.Drawing.Color.Firebrick;
            txtDepartmentTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            txtDepartmentTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            txtDepartmentTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            txtDepartmentTitle.Value = "Afdeling : {Parameters.Department.Value}";
            txtLocalGroupTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027D), Telerik.Reporting.Drawing.Unit.Cm(1.711D));
            txtLocalGroupTitle.Name = "txtLocalGroupTitle";
            txtLocalGroupTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.948D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            txtLocalGroupTitle.Style.Color = System.Drawing.Color.Firebrick;
            txtLocalGroupTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            txtLocalGroupTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            txtLocalGroupTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            txtLocalGroupTitle.Value = "Lokale groepen : {Parameters.LocalGroup.Value}";
            subTitleTextBox.Docking = Telerik.Reporting.DockingStyle.Top;
            subTitleTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.6173228025436401D));
            subTitleTextBox.Name = "subTitleTextBox";
            subTitleTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            subTitleTextBox.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            subTitleTextBox.Style.Font.Name = "Century Gothic";
            subTitleTextBox.Value = "({Parameters.StartDate.Value.ToString(\"dd-MM-yyyy\")} - {Parameters.EndDate.Value.To" +
    "String(\"dd-MM-yyyy\")})";
            detail.Height = Telerik.Reporting.Drawing.Unit.Cm(281.0240478515625D);
            detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelContactsPerDay,
            this.panelContactsPerChannel,
            this.panelContactsPerHandling,
            this.panelPhone,
            this.panelEmail,
            this.panelContactsPerQuestionAnswer,
            this.panelCallbackNotesAverageHandlingTime,
            this.panelCallbackFailedAttempts,
            this.panelTotalCreatedCasesDocuments,
            this.panelPopularProducts,
            this.panelPopularFaq,
            this.panelUnsuccessfulProductAttempts,
            this.panelEmployeeSummary,
            this.panelPopularThemepage,
            this.panelCallbackNotes,
            this.panelSocialMedia});
            detail.Name = "detail";
            detail.PageBreak = Telerik.Reporting.PageBreak.None;
            detail.Style.BackgroundColor = System.Drawing.Color.White;
            panelContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerDayDescription,
            this.txtContactsPerDayTitle,
            this.shape1,
            this.grphContactsPerDay,
            this.txtTotalContactHistories_Day,
            this.crstabContactsPerDay});
            panelContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            panelContactsPerDay.Name = "panelContactsPerDay";
            panelContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(13.715999603271484D));
            panelContactsPerDay.Style.BackgroundColor = System.Drawing.Color.White;
            txtContactsPerDayDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            txtContactsPerDayDescription.Name = "txtContactsPerDayDescription";
            txtContactsPerDayDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.7990416288375854D));
            txtContactsPerDayDescription.Style.Font.Name = "Century Gothic";
            txtContactsPerDayDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            txtContactsPerDayDescription.Value = "Deze grafiek toont de verdeling van de contacten over de weekdagen. De rode lijn t" +
    "oont het gemiddelde aantal contacten op de betreffende dag van dit jaar.";
            txtContactsPerDayTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            txtContactsPerDayTitle.Name = "txtContactsPerDayTitle";
            txtContactsPerDayTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            txtContactsPerDayTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            txtContactsPerDayTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            txtContactsPerDayTitle.Style.Font.Strikeout = false;
            txtContactsPerDayTitle.Style.Font.Underline = false;
            txtContactsPerDayTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            txtContactsPerDayTitle.Value = "Contacts per day";
            shape1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            shape1.Name = "shape1";
            shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            shape1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            shape1.Stretch = true;
            shape1.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            shape1.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            graphGroup.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup.Name = "graphGroup";
            grphContactsPerDay.CategoryGroups.Add(graphGroup);
            grphContactsPerDay.CoordinateSystems.Add(this.cartesianCoordinateSystem10);
            grphContactsPerDay.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomInside;
            grphContactsPerDay.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            grphContactsPerDay.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            grphContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(4.318000316619873D));
            grphContactsPerDay.Name = "grphContactsPerDay";
            grphContactsPerDay.NoDataMessage = "";
            grphContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            grphContactsPerDay.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            grphContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
            grphContactsPerDay.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            grphContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            grphContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            grphContactsPerDay.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            grphContactsPerDay.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            grphContactsPerDay.Series.Add(this.barSeries13);
            grphContactsPerDay.SeriesGroups.Add(graphGroup1);
            grphContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.944265365600586D), Telerik.Reporting.Drawing.Unit.Cm(9.144000053405762D));
            grphContactsPerDay.Style.Font.Name = "Century Gothic";
            grphContactsPerDay.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.cartesianCoordinateSystem10.Name = "cartesianCoordinateSystem10";
            this.cartesianCoordinateSystem10.XAxis = this.graphAxis69;
            this.cartesianCoordinateSystem10.YAxis = this.graphAxis70;
            this.graphAxis69.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis69.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis69.MinorGridLineStyle.Visible = false;
            this.graphAxis69.Name = "GraphAxis1";
            this.graphAxis69.Scale = categoryScale;
            this.graphAxis70.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis70.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis70.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis70.MinorGridLineStyle.Visible = false;
            this.graphAxis70.Name = "GraphAxis2";
            this.graphAxis70.Scale = numericalScale;
            barSeries13.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            barSeries13.CategoryGroup = graphGroup;
            barSeries13.CoordinateSystem = this.cartesianCoordinateSystem10;
            barSeries13.LegendItem.Value = "= Fields.Location";
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            graphGroup1.Name = "graphGroup1";
            graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            barSeries13.SeriesGroup = graphGroup1;
            barSeries13.Y = "= (Fields.Value)";
            txtTotalContactHistories_Day.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(3.555999755859375D));
            txtTotalContactHistories_Day.Name = "txtTotalContactHistories_Day";
            txtTotalContactHistories_Day.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.94808292388916D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            txtTotalContactHistories_Day.Style.Font.Name = "Century Gothic";
            txtTotalContactHistories_Day.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            txtTotalContactHistories_Day.Value = resources.GetString("txtTotalContactHistories_Day.Value");
            crstabContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D)));
            crstabContactsPerDay.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D)));
            crstabContactsPerDay.Body.SetCellContent(0, 0, this.textBox9);
            tableGroup.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            tableGroup.Name = "columnGroup";
            tableGroup.ReportItem = this.textBox1;
            crstabContactsPerDay.ColumnGroups.Add(tableGroup);
            crstabContactsPerDay.Corner.SetCellContent(0, 0, this.textBox2);
            crstabContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox9,
            this.textBox1,
            this.textBox2,
            this.textBox3});
            crstabContactsPerDay.KeepTogether = false;
            crstabContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11598078161478043D), Telerik.Reporting.Drawing.Unit.Inch(0.800000011920929D));
            crstabContactsPerDay.Name = "crstabContactsPerDay";
            crstabContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            crstabContactsPerDay.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            crstabContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
            crstabContactsPerDay.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            crstabContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            crstabContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            tableGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            tableGroup1.Name = "rowGroup";
            tableGroup1.ReportItem = this.textBox3;
            crstabContactsPerDay.RowGroups.Add(tableGroup1);
            crstabContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.200000047683716D), Telerik.Reporting.Drawing.Unit.Inch(0.5D));
            crstabContactsPerDay.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            crstabContactsPerDay.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            crstabContactsPerDay.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            crstabContactsPerDay.Style.Font.Name = "Century Gothic";
            crstabContactsPerDay.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            crstabContactsPerDay.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            crstabContactsPerDay.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            textBox9.Name = "textBox9";
            textBox9.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D));
            textBox9.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            textBox9.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            textBox9.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textBox9.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            textBox9.Value = "= Fields.Value";
            textBox2.Name = "textBox2";
            textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
            textBox2.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textBox2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            textBox2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            textBox2.Value = "Location";
            panelContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerChannelDescription,
            this.txtContactsPerChannelTitle,
            this.shape2,
            this.grphContactsPerChannel,
            this.txtTotalContactHistories_Channel,
            this.tblContactsPerChannel});
            panelContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(5.400000095367432D));
            panelContactsPerChannel.Name = "panelContactsPerChannel";
            panelContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(13.208000183105469D));
            txtContactsPerChannelDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            txtContactsPerChannelDescription.Name = "txtContactsPerChannelDescription";
            txtContactsPerChannelDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.7990424036979675D));
            txtContactsPerChannelDescription.Style.Font.Name = "Century Gothic";
            txtContactsPerChannelDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            txtContactsPerChannelDescription.Value = "Deze grafiek toont de verdeling van de contacten over de kanalen.";
            txtContactsPerChannelTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            txtContactsPerChannelTitle.Name = "txtContactsPerChannelTitle";
            txtContactsPerChannelTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            txtContactsPerChannelTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            txtContactsPerChannelTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            txtContactsPerChannelTitle.Style.Font.Strikeout = false;
            txtContactsPerChannelTitle.Style.Font.Underline = false;
            txtContactsPerChannelTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            txtContactsPerChannelTitle.Value = "Contacts per channel";
            shape2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            shape2.Name = "shape2";
            shape2.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            shape2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            shape2.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            shape2.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
        }
        #endregion
    }
}

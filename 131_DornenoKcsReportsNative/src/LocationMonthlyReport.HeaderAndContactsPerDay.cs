/*
 * Sets up, in one method, the layout, styling and data bindings for several parts of the location
 * monthly report. It covers a batch of table header text boxes, the page header (title block, logo
 * panel and a splitter line) and the detail section's list of panels. It then builds the
 * contacts-per-day panel with its bar graph and crosstab, and starts the contacts-per-channel
 * panel. Grouping, scale and table-group objects are created as locals at the top and wired into
 * the graph and crosstab further down. Every field it touches must already be constructed before
 * the method runs, or the first property access throws a NullReferenceException.
 */
namespace Dorneno.Kcs.Reports.Native
{
	using System.ComponentModel;
	using System.Collections.Generic;

	public partial class LocationMonthlyReport : Telerik.Reporting.Report
	{
		/// <summary>
		/// Sets properties on existing report items and does not create any. The only new objects
		/// are the locals below and value objects such as sizes, points, groupings and sortings.
		/// Reports are assembled by adding items to parent collections (header, detail, panels,
		/// crosstab), so an item configured here but never added by AddRange will not render.
		/// </summary>
		private void InitializeHeaderAndContactsPerDay()
		{
			// Category group for the contacts-per-day graph, grouped by Fields.Period. The same
			// instance is added to the graph's CategoryGroups and assigned to
			// barSeries13.CategoryGroup, which ties the series' bars to the graph's X-axis
			// categories.
			Telerik.Reporting.GraphGroup graphGroup = new Telerik.Reporting.GraphGroup();
			// Assigned to the X axis (graphAxis69), so periods are laid out as discrete categories
			// rather than as a numeric range.
			Telerik.Reporting.CategoryScale categoryScale = new Telerik.Reporting.CategoryScale();
			// Assigned to the Y axis (graphAxis70), which carries the numeric bar heights from
			// Fields.Value. No minimum, maximum or step is set here, so the scale keeps its
			// default settings.
			Telerik.Reporting.NumericalScale numericalScale = new Telerik.Reporting.NumericalScale();
			// Series group for the graph, grouped and sorted ascending by Fields.Location. Each
			// location becomes its own series, so within every period there is one bar per
			// location.
			Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
			// Used once in this method, to read txtTotalContactHistories_Day's value by key from
			// the resources embedded for LocationMonthlyReport. Renaming that key in the resource
			// file without changing the lookup string breaks the lookup.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationMonthlyReport));
			// Column group of the contacts-per-day crosstab, grouped by Fields.Period so that its
			// columns match the graph's categories.
			Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
			// Row group of the same crosstab, grouped by Fields.Location, so that each location
			// gets one row.
			Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
			// Only style and value are set for textBox155 here; its Name and Size are not assigned
			// in this method. The header boxes that follow share one pattern: a Lavender
			// background, a transparent default border with only a dotted LightGray bottom edge,
			// the Century Gothic font and the style name "Normal.TableHeader".
			this.textBox155.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox155.Style.Font.Name = "Century Gothic";
			this.textBox155.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox155.StyleName = "Normal.TableHeader";
			this.textBox155.Value = "Callbacknote";
			this.textBox156.Name = "textBox156";
			// A height of 0.76200062 cm is 0.3 inch (0.3 × 2.54 = 0.762), which makes these header
			// cells 0.3 inch tall. The width, about 2.09 cm, matches textBox175's width exactly.
			this.textBox156.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
			this.textBox156.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox156.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox156.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox156.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox156.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox156.Style.Font.Name = "Century Gothic";
			this.textBox156.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox156.StyleName = "Normal.TableHeader";
			// This is the same header text as textBox175. The two are separate items, so a text or
			// style change made on one is not carried over to the other.
			this.textBox156.Value = "Percentage direct handling (%)";
			this.textBox157.Name = "textBox157";
			this.textBox157.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
			this.textBox157.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox157.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox157.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox157.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox157.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox157.Style.Font.Name = "Century Gothic";
			this.textBox157.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox157.StyleName = "Normal.TableHeader";
			// This is the same text as textBox177, but the widths differ: 2.33 cm here against
			// 2.62 cm for textBox177.
			this.textBox157.Value = "Average session duration (mm:ss)";
			this.textBox168.Name = "textBox168";
			this.textBox168.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
			this.textBox168.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox168.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox168.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox168.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox168.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox168.Style.Font.Name = "Century Gothic";
			// Left padding of 0.1 inch (0.254 cm) goes with left alignment, which keeps
			// left-aligned header text off the cell edge. The centered headers above have no
			// padding.
			this.textBox168.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox168.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox168.StyleName = "Normal.TableHeader";
			this.textBox168.Value = "Employee";
			this.textBox169.Name = "textBox169";
			// At about 10.32 cm, this is the widest header in the first group. It suits the
			// combined question and answer text it labels.
			this.textBox169.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.322044372558594D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
			this.textBox169.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox169.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox169.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox169.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox169.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox169.Style.Font.Name = "Century Gothic";
			this.textBox169.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox169.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox169.StyleName = "Normal.TableHeader";
			this.textBox169.Value = "Question / Answer";
			this.textBox170.Name = "textBox170";
			this.textBox170.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
			this.textBox170.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox170.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox170.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox170.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox170.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox170.Style.Font.Name = "Century Gothic";
			this.textBox170.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			// This box has the same 0.1 inch left padding as the left-aligned headers but is
			// centered, so its text sits 0.05 inch right of the true center.
			this.textBox170.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox170.StyleName = "Normal.TableHeader";
			this.textBox170.Value = "Total";
			this.textBox175.Name = "textBox175";
			this.textBox175.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
			this.textBox175.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox175.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox175.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox175.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox175.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox175.Style.Font.Name = "Century Gothic";
			this.textBox175.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox175.StyleName = "Normal.TableHeader";
			this.textBox175.Value = "Percentage direct handling (%)";
			this.textBox177.Name = "textBox177";
			this.textBox177.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.622901201248169D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
			this.textBox177.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox177.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox177.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox177.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox177.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox177.Style.Font.Name = "Century Gothic";
			this.textBox177.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox177.StyleName = "Normal.TableHeader";
			this.textBox177.Value = "Average session duration (mm:ss)";
			this.textBox173.Name = "textBox173";
			// The header boxes from here through textBox197 use a height of 0.76200056 cm. That is
			// also 0.3 inch, differing from the earlier 0.76200062 cm only in float rounding.
			// Taken together, the widths of textBox173, 158, 179, 180, 183 and 181 come to 4.081 +
			// 2.593 + 2.936 + 3.169 + 2.910 + 2.562 ≈ 18.25 cm.
			this.textBox173.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.081029891967773D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox173.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox173.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox173.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox173.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox173.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox173.Style.Font.Name = "Century Gothic";
			this.textBox173.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox173.StyleName = "Normal.TableHeader";
			this.textBox173.Value = "Location";
			this.textBox158.Name = "textBox158";
			this.textBox158.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox158.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox158.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox158.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox158.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox158.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox158.Style.Font.Name = "Century Gothic";
			this.textBox158.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox158.StyleName = "Normal.TableHeader";
			this.textBox158.Value = "Type";
			this.textBox179.Name = "textBox179";
			this.textBox179.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.935685157775879D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox179.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox179.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox179.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox179.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox179.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox179.Style.Font.Name = "Century Gothic";
			this.textBox179.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox179.StyleName = "Normal.TableHeader";
			this.textBox179.Value = "Within standard";
			this.textBox180.Name = "textBox180";
			this.textBox180.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1685187816619873D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox180.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox180.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox180.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox180.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox180.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox180.Style.Font.Name = "Century Gothic";
			this.textBox180.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox180.StyleName = "Normal.TableHeader";
			this.textBox180.Value = "Outside standard";
			this.textBox183.Name = "textBox183";
			this.textBox183.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9101665019989014D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox183.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox183.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox183.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox183.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox183.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox183.Style.Font.Name = "Century Gothic";
			this.textBox183.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox183.StyleName = "Normal.TableHeader";
			this.textBox183.Value = "Percentage";
			this.textBox181.Name = "textBox181";
			this.textBox181.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5623908042907715D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox181.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox181.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox181.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox181.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox181.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox181.Style.Font.Name = "Century Gothic";
			this.textBox181.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox181.StyleName = "Normal.TableHeader";
			this.textBox181.Value = "Total";
			this.textBox192.Name = "textBox192";
			// textBox192 and textBox193 repeat the Location and Type headers at the same widths as
			// textBox173 and textBox158, which are 4.081 cm and 2.593 cm.
			this.textBox192.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.081029891967773D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox192.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox192.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox192.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox192.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox192.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox192.Style.Font.Name = "Century Gothic";
			this.textBox192.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox192.StyleName = "Normal.TableHeader";
			this.textBox192.Value = "Location";
			this.textBox193.Name = "textBox193";
			this.textBox193.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926666259765625D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox193.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox193.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox193.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox193.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox193.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox193.Style.Font.Name = "Century Gothic";
			this.textBox193.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox193.StyleName = "Normal.TableHeader";
			this.textBox193.Value = "Type";
			this.textBox194.Name = "textBox194";
			// textBox194 has the same 2.936 cm width as textBox179, and textBox195 the same 3.169
			// cm width as textBox180, so they line up column for column.
			this.textBox194.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.935685157775879D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox194.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox194.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox194.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox194.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox194.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox194.Style.Font.Name = "Century Gothic";
			this.textBox194.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox194.StyleName = "Normal.TableHeader";
			this.textBox194.Value = "Public";
			this.textBox195.Name = "textBox195";
			this.textBox195.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1685187816619873D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox195.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox195.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox195.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox195.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox195.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox195.Style.Font.Name = "Century Gothic";
			this.textBox195.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox195.StyleName = "Normal.TableHeader";
			this.textBox195.Value = "Private";
			this.textBox197.Name = "textBox197";
			// The same 2.562 cm width as textBox181.
			this.textBox197.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5623908042907715D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
			this.textBox197.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox197.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox197.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox197.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox197.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox197.Style.Font.Name = "Century Gothic";
			this.textBox197.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox197.StyleName = "Normal.TableHeader";
			this.textBox197.Value = "Total";
			this.textBox199.Name = "textBox199";
			// These three headers are taller, at 0.929 cm instead of 0.762 cm. Their widths sum to
			// 12.476 + 3.221 + 3.640 ≈ 19.34 cm, just under the 19.558 cm width of the header
			// panel.
			this.textBox199.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.475570678710938D), Telerik.Reporting.Drawing.Unit.Cm(0.9294590353965759D));
			this.textBox199.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox199.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox199.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox199.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox199.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox199.Style.Font.Name = "Century Gothic";
			this.textBox199.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox199.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.textBox199.StyleName = "Normal.TableHeader";
			this.textBox199.Value = "Channel / Answer";
			this.textBox200.Name = "textBox200";
			this.textBox200.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2206313610076904D), Telerik.Reporting.Drawing.Unit.Cm(0.9294590353965759D));
			this.textBox200.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox200.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox200.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox200.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox200.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox200.Style.Font.Name = "Century Gothic";
			this.textBox200.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox200.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox200.StyleName = "Normal.TableHeader";
			this.textBox200.Value = "Total";
			this.textBox201.Name = "textBox201";
			this.textBox201.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D), Telerik.Reporting.Drawing.Unit.Cm(0.9294590353965759D));
			this.textBox201.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox201.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox201.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox201.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox201.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
			this.textBox201.Style.Font.Name = "Century Gothic";
			this.textBox201.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
			this.textBox201.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.textBox201.StyleName = "Normal.TableHeader";
			this.textBox201.Value = "Percentage";
			// The header band is 1.1 inch (2.794 cm) tall. It holds the splitter and the header
			// panel, with pnlHeader taking the top 1 inch.
			this.header.Height = Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D);
			this.header.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlHeaderSplitter,
            this.pnlHeader});
			this.header.Name = "header";
			// Docking to the bottom keeps the splitter on the header's lower edge. Its stated
			// location matches that position: 2.584 cm + 0.21 cm height = 2.794 cm = 1.1 inch.
			this.pnlHeaderSplitter.Docking = Telerik.Reporting.DockingStyle.Bottom;
			this.pnlHeaderSplitter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shpHeaderLine});
			this.pnlHeaderSplitter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.5840001106262207D));
			this.pnlHeaderSplitter.Name = "pnlHeaderSplitter";
			// The splitter is 20.771 cm wide, wider than pnlHeader's 19.558 cm, so the line
			// extends past the right edge of the title and logo block.
			this.pnlHeaderSplitter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.77108383178711D), Telerik.Reporting.Drawing.Unit.Cm(0.20999999344348907D));
			// A horizontal (EW) line docked to the top of the splitter. Its 0.072 inch (about
			// 0.183 cm) height fits inside the splitter's 0.21 cm.
			this.shpHeaderLine.Docking = Telerik.Reporting.DockingStyle.Top;
			this.shpHeaderLine.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
			this.shpHeaderLine.Name = "shpHeaderLine";
			this.shpHeaderLine.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shpHeaderLine.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.77108383178711D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
			// This is a mid gray with equal red, green and blue channels (191 each), drawn 2
			// points wide.
			this.shpHeaderLine.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
			this.shpHeaderLine.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Point(2D);
			this.pnlHeader.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlLogo,
            this.pnlTitle});
			this.pnlHeader.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
			this.pnlHeader.Name = "pnlHeader";
			// 19.558 cm is 7.7 inch. The panel is 1 inch tall, leaving the remaining 0.1 inch of
			// the 1.1 inch header to the splitter.
			this.pnlHeader.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(1D));
			// The logo panel is docked right at 3.56 cm wide. Its location of 6.2984 inch equals
			// 15.998 cm, which is 19.558 − 3.56. That is exactly the width given to pnlTitle, so
			// title and logo together fill the header panel with no gap or overlap.
			this.pnlLogo.Docking = Telerik.Reporting.DockingStyle.Right;
			this.pnlLogo.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.customerLogoPictureBox});
			this.pnlLogo.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.298425197601318D), Telerik.Reporting.Drawing.Unit.Inch(0D));
			this.pnlLogo.Name = "pnlLogo";
			this.pnlLogo.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1D));
			// The picture box has the same size as its panel (3.56 cm by 1 inch), so it fills the
			// logo area. No image source is assigned in this method.
			this.customerLogoPictureBox.Docking = Telerik.Reporting.DockingStyle.Right;
			this.customerLogoPictureBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
			this.customerLogoPictureBox.Name = "customerLogoPictureBox";
			this.customerLogoPictureBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1D));
			// Three of these four boxes are docked to the top and stack from the top in the order
			// they are laid out. textBox95 runs from 0 to 0.3673 inch, txtDepartmentTitle from
			// 0.3673 to 0.6173 inch, and subTitleTextBox from 0.6173 to 0.8173 inch. That bottom
			// edge equals the panel's 0.8173 inch height.
			this.pnlTitle.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox95,
            this.txtDepartmentTitle,
            this.subTitleTextBox,
            this.txtLocalGroupTitle});
			// Offsetting the title panel by 0.1 inch puts its bottom at 0.1 + 0.8173 = 0.9173
			// inch, inside the 1 inch header panel.
			this.pnlTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.09999998658895493D));
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.8173227906227112D));
			this.textBox95.Docking = Telerik.Reporting.DockingStyle.Top;
			this.textBox95.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
			this.textBox95.Name = "textBox95";
			this.textBox95.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.36732277274131775D));
			this.textBox95.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(192)))));
			this.textBox95.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(16D);
			this.textBox95.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// The leading "=" makes the value an expression instead of literal text. It shows the
			// report parameter named Title, which the report must define.
			this.textBox95.Value = "= Parameters.Title.Value";
			this.txtDepartmentTitle.Docking = Telerik.Reporting.DockingStyle.Top;
			this.txtDepartmentTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.36732277274131775D));
			this.txtDepartmentTitle.Name = "txtDepartmentTitle";
			this.txtDepartmentTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
			this.txtDepartmentTitle.Style.Color = System.Drawing.Color.Firebrick;
			this.txtDepartmentTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
			this.txtDepartmentTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.txtDepartmentTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// Literal label text with an embedded expression in braces. Only the part inside the
			// braces is evaluated, against the Department report parameter.
			this.txtDepartmentTitle.Value = "Afdeling : {Parameters.Department.Value}";
			// This box has no docking. It is positioned absolutely, at 0.027 cm by 1.711 cm (about
			// 0.674 inch) inside pnlTitle, so the top-docked stack around it does not move it.
			this.txtLocalGroupTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027D), Telerik.Reporting.Drawing.Unit.Cm(1.711D));
			this.txtLocalGroupTitle.Name = "txtLocalGroupTitle";
			this.txtLocalGroupTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.948D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
			this.txtLocalGroupTitle.Style.Color = System.Drawing.Color.Firebrick;
			this.txtLocalGroupTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
			this.txtLocalGroupTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
			this.txtLocalGroupTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// Like the department line, this uses an embedded expression, here with the LocalGroup
			// parameter. It shares the department line's Firebrick color and 12-point size.
			this.txtLocalGroupTitle.Value = "Lokale groepen : {Parameters.LocalGroup.Value}";
			this.subTitleTextBox.Docking = Telerik.Reporting.DockingStyle.Top;
			this.subTitleTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.6173228025436401D));
			this.subTitleTextBox.Name = "subTitleTextBox";
			this.subTitleTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
			this.subTitleTextBox.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.subTitleTextBox.Style.Font.Name = "Century Gothic";
			// Both parameters are formatted as a two-digit day, a two-digit month and a four-digit
			// year joined by hyphens, shown as a range in parentheses. The split across two
			// literals is joined at compile time, so the expression itself is one continuous
			// string.
			this.subTitleTextBox.Value = "({Parameters.StartDate.Value.ToString(\"dd-MM-yyyy\")} - {Parameters.EndDate.Value." +
    "ToString(\"dd-MM-yyyy\")})";
			// The detail section is 282.3 cm tall so that it can hold the sixteen panels listed
			// below. With PageBreak set to None, the section forces no page break of its own.
			this.detail.Height = Telerik.Reporting.Drawing.Unit.Cm(282.30651855468751D);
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
			this.detail.PageBreak = Telerik.Reporting.PageBreak.None;
			this.detail.Style.BackgroundColor = System.Drawing.Color.White;
			// This panel holds the title, the description, the red rule, the total text, the
			// crosstab and the bar graph for contacts per day.
			this.panelContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerDayDescription,
            this.txtContactsPerDayTitle,
            this.shape1,
            this.grphContactsPerDay,
            this.txtTotalContactHistories_Day,
            this.crstabContactsPerDay});
			this.panelContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
			this.panelContactsPerDay.Name = "panelContactsPerDay";
			// 13.716 cm is exactly 5.4 inch, which is where panelContactsPerChannel starts. The
			// two panels therefore touch without overlapping.
			this.panelContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(13.715999603271484D));
			this.panelContactsPerDay.Style.BackgroundColor = System.Drawing.Color.White;
			// The description sits at 0.979 cm, just below the red rule at 0.762 cm. The title
			// above runs from 0.0833 inch to 0.2833 inch, or about 0.72 cm.
			this.txtContactsPerDayDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
			this.txtContactsPerDayDescription.Name = "txtContactsPerDayDescription";
			this.txtContactsPerDayDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.7990416288375854D));
			this.txtContactsPerDayDescription.Style.Font.Name = "Century Gothic";
			this.txtContactsPerDayDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			// Literal description text split across two string literals. It refers to a red line
			// in the graph, but the series shown here is a single bar series.
			this.txtContactsPerDayDescription.Value = "Deze grafiek toont de verdeling van de contacten over de weekdagen. De rode lijn t" +
    "oont het gemiddelde aantal contacten op de betreffende dag van dit jaar.";
			this.txtContactsPerDayTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
			this.txtContactsPerDayTitle.Name = "txtContactsPerDayTitle";
			this.txtContactsPerDayTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			this.txtContactsPerDayTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtContactsPerDayTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
			this.txtContactsPerDayTitle.Style.Font.Strikeout = false;
			this.txtContactsPerDayTitle.Style.Font.Underline = false;
			this.txtContactsPerDayTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
			this.txtContactsPerDayTitle.Value = "Contacts per day";
			// The rule at 0.762 cm sits between the bottom of the title (about 0.72 cm) and the
			// top of the description (0.979 cm).
			this.shape1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
			this.shape1.Name = "shape1";
			this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
			this.shape1.Stretch = true;
			this.shape1.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			// The line uses the same red (176, 21, 19) as the subtitle and the panel title.
			this.shape1.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			// Grouping categories by Fields.Period produces one X-axis category for each distinct
			// period value. The crosstab's column group uses the same field, so the graph and the
			// table show the same set of periods.
			graphGroup.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
			graphGroup.Name = "graphGroup";
			this.grphContactsPerDay.CategoryGroups.Add(graphGroup);
			this.grphContactsPerDay.CoordinateSystems.Add(this.cartesianCoordinateSystem10);
			// The legend sits below the plot area. Its entries come from barSeries13.LegendItem,
			// which is one per location.
			this.grphContactsPerDay.Legend.Position = Telerik.Reporting.GraphItemPosition.OuterBottom;
			this.grphContactsPerDay.Legend.Style.LineColor = System.Drawing.Color.LightGray;
			this.grphContactsPerDay.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
			// The graph starts at 4.318 cm (1.7 inch) and is 9.144 cm (3.6 inch) tall, so it ends
			// at 13.462 cm, inside the panel's 13.716 cm. It sits below the total text, which ends
			// at 3.556 + 0.508 = 4.064 cm.
			this.grphContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(4.318000316619873D));
			this.grphContactsPerDay.Name = "grphContactsPerDay";
			this.grphContactsPerDay.NoDataMessage = "";
			this.grphContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.grphContactsPerDay.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.grphContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
			this.grphContactsPerDay.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.grphContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.grphContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			this.grphContactsPerDay.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
			this.grphContactsPerDay.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
			// barSeries13 is the only series on this graph. It is configured further down, which
			// works because the graph holds the same instance.
			this.grphContactsPerDay.Series.Add(this.barSeries13);
			this.grphContactsPerDay.SeriesGroups.Add(graphGroup1);
			this.grphContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.944265365600586D), Telerik.Reporting.Drawing.Unit.Cm(9.144000053405762D));
			this.grphContactsPerDay.Style.Font.Name = "Century Gothic";
			this.grphContactsPerDay.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			// The coordinate system links the two axes. barSeries13 is assigned this same system,
			// so its bars are plotted against these axes.
			this.cartesianCoordinateSystem10.Name = "cartesianCoordinateSystem10";
			this.cartesianCoordinateSystem10.XAxis = this.graphAxis69;
			this.cartesianCoordinateSystem10.YAxis = this.graphAxis70;
			this.graphAxis69.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
			this.graphAxis69.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
			this.graphAxis69.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
			this.graphAxis69.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
			// The minor grid lines are styled but hidden, so only major grid lines appear. Setting
			// Visible to true would show them in the style already given.
			this.graphAxis69.MinorGridLineStyle.Visible = false;
			this.graphAxis69.Name = "GraphAxis1";
			this.graphAxis69.Scale = categoryScale;
			this.graphAxis70.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
			this.graphAxis70.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
			this.graphAxis70.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
			this.graphAxis70.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
			// The same treatment applies to the Y axis: minor grid lines are styled but kept
			// hidden.
			this.graphAxis70.MinorGridLineStyle.Visible = false;
			this.graphAxis70.Name = "GraphAxis2";
			this.graphAxis70.Scale = numericalScale;
			// Clustered arrangement places the bars of different locations side by side within
			// each period instead of stacking them.
			this.barSeries13.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
			this.barSeries13.CategoryGroup = graphGroup;
			this.barSeries13.CoordinateSystem = this.cartesianCoordinateSystem10;
			// The legend label for each series is the location value of that series group.
			this.barSeries13.LegendItem.Value = "= Fields.Location";
			graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
			graphGroup1.Name = "graphGroup1";
			// Sorting ascending by location fixes both the order of bars within a period and the
			// order of the legend entries.
			graphGroup1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
			this.barSeries13.SeriesGroup = graphGroup1;
			// The bar height is taken from Fields.Value for each period and location pair. The
			// crosstab body cell binds the same field, so the table and the graph show the same
			// numbers.
			this.barSeries13.Y = "= (Fields.Value)";
			// Placed at 3.556 cm, below the crosstab, which starts at 0.8 inch (2.032 cm) and is
			// 0.5 inch tall, so it ends at 3.302 cm.
			this.txtTotalContactHistories_Day.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(3.555999755859375D));
			this.txtTotalContactHistories_Day.Name = "txtTotalContactHistories_Day";
			this.txtTotalContactHistories_Day.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.94808292388916D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
			this.txtTotalContactHistories_Day.Style.Font.Name = "Century Gothic";
			this.txtTotalContactHistories_Day.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
			// Unlike the other text values in this method, this one is read from the resource
			// entry with the same key as the property path.
			this.txtTotalContactHistories_Day.Value = resources.GetString("txtTotalContactHistories_Day.Value");
			// The crosstab has one body column of 1.1 inch and one body row of 0.2319 inch. The
			// column group repeats the column for each period and the row group repeats the row
			// for each location. With one period and three locations, for example, the body shows
			// one column and three rows.
			this.crstabContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D)));
			this.crstabContactsPerDay.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D)));
			this.crstabContactsPerDay.Body.SetCellContent(0, 0, this.textBox9);
			tableGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
			tableGroup8.Name = "columnGroup";
			tableGroup8.ReportItem = this.textBox1;
			this.crstabContactsPerDay.ColumnGroups.Add(tableGroup8);
			// The corner cell sits above the row headers. Its height of 0.2681 inch plus the body
			// row's 0.2319 inch gives the crosstab's 0.5 inch design height, and the row header
			// column plus one 1.1 inch body column gives its 2.2 inch width.
			this.crstabContactsPerDay.Corner.SetCellContent(0, 0, this.textBox2);
			// All four cell boxes are also listed as the crosstab's own items, alongside being
			// placed in the body, the corner and the group headers.
			this.crstabContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox9,
            this.textBox1,
            this.textBox2,
            this.textBox3});
			// With KeepTogether set to false, the crosstab may be split across a page boundary
			// when the location rows do not fit on one page.
			this.crstabContactsPerDay.KeepTogether = false;
			this.crstabContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11598078161478043D), Telerik.Reporting.Drawing.Unit.Inch(0.800000011920929D));
			this.crstabContactsPerDay.Name = "crstabContactsPerDay";
			this.crstabContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.crstabContactsPerDay.NoDataStyle.Color = System.Drawing.Color.Firebrick;
			this.crstabContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
			this.crstabContactsPerDay.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
			this.crstabContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.crstabContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// Rows are grouped by Fields.Location, matching the graph's series grouping. No
			// sorting is set on this group in this method.
			tableGroup9.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
			tableGroup9.Name = "rowGroup";
			tableGroup9.ReportItem = this.textBox3;
			this.crstabContactsPerDay.RowGroups.Add(tableGroup9);
			this.crstabContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.200000047683716D), Telerik.Reporting.Drawing.Unit.Inch(0.5D));
			this.crstabContactsPerDay.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.crstabContactsPerDay.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.crstabContactsPerDay.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.crstabContactsPerDay.Style.Font.Name = "Century Gothic";
			this.crstabContactsPerDay.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.crstabContactsPerDay.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
			this.crstabContactsPerDay.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// The body text box size matches the body column width (1.1 inch) and the row height
			// (0.2319 inch) set above.
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D));
			this.textBox9.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
			this.textBox9.Style.BorderColor.Default = System.Drawing.Color.Transparent;
			this.textBox9.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
			this.textBox9.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// The body cell shows Fields.Value for its period and location intersection, with a
			// dotted LightGray bottom border separating the rows.
			this.textBox9.Value = "= Fields.Value";
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
			this.textBox2.Style.BackgroundColor = System.Drawing.Color.Lavender;
			this.textBox2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
			this.textBox2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
			// The corner header is literal text over the location row headers, using the same
			// Lavender background as the table headers above.
			this.textBox2.Value = "Location";
			// The channel panel repeats the per-day layout: a description, a title, a rule
			// (shape2), a graph, a total text and a table.
			this.panelContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerChannelDescription,
            this.txtContactsPerChannelTitle,
            this.shape2,
            this.grphContactsPerChannel,
            this.txtTotalContactHistories_Channel,
            this.tblContactsPerChannel});
			// It starts at 5.4 inch, exactly where the 13.716 cm per-day panel ends. Its height of
			// 13.208 cm is 5.2 inch, so it ends at 10.6 inch.
			this.panelContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(5.400000095367432D));
			this.panelContactsPerChannel.Name = "panelContactsPerChannel";
			this.panelContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(13.208000183105469D));
			// The description position matches the per-day panel's description, 0.238 cm by 0.979
			// cm, so both panels line up when stacked.
			this.txtContactsPerChannelDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
			this.txtContactsPerChannelDescription.Name = "txtContactsPerChannelDescription";
			this.txtContactsPerChannelDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(0.7990424036979675D));
			this.txtContactsPerChannelDescription.Style.Font.Name = "Century Gothic";
			this.txtContactsPerChannelDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
			this.txtContactsPerChannelDescription.Value = "Deze grafiek toont de verdeling van de contacten over de kanalen.";
			// The title uses the same position, size, red color and 14-point font as the per-day
			// title, so the two section headings look alike.
			this.txtContactsPerChannelTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
			this.txtContactsPerChannelTitle.Name = "txtContactsPerChannelTitle";
			this.txtContactsPerChannelTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
			this.txtContactsPerChannelTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
			this.txtContactsPerChannelTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
		}
	}
}
